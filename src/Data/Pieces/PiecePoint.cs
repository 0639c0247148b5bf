using System.Xml.Serialization;
using System.ComponentModel;
using Talnonex.AccuMark.Generics;

namespace Talnonex.AccuMark.Data.Pieces
{
  /// <summary>
  /// X and Y come from Point&lt;double&gt;. This type adds a point id and a point type.
  /// </summary>
  public class PiecePoint : Point<double>
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="PiecePoint"/> class.
    /// </summary>
    public PiecePoint ()
    {
    }


    /// <summary>
    /// Initializes a new instance of the <see cref="PiecePoint"/> class.
    /// </summary>
    /// <param name="x">The x.</param>
    /// <param name="y">The y.</param>
    public PiecePoint (double x, double y) : base (x, y)
    {
    }


    /// <summary>
    /// Stays -1 until assigned, and is still -1 after loading XML that has no PointId attribute.
    /// </summary>
    private short m_PointId = -1;

    /// <summary>
    /// Gets or sets the point id.
    /// </summary>
    /// <value>
    /// The point id.
    /// </value>
    [XmlAttribute]
    public short PointId
    {
      get
      {
        return m_PointId;
      }
      set
      {
        if (value != m_PointId)
        {
          m_PointId = value;
          NotifyPropertyChanged ("PointId");
        }
      }
    }

    /// <summary>
    /// Starts at the default value of PointType when the attribute is absent.
    /// </summary>
    private PointType m_PointType;

    /// <summary>
    /// Gets or sets the type of the point.
    /// </summary>
    /// <value>
    /// The type of the point.
    /// </value>
    [XmlAttribute]
    public PointType PointType
    {
      get
      {
        return m_PointType;
      }
      set
      {
        if (value != m_PointType)
        {
          m_PointType = value;
          NotifyPropertyChanged ("PointType");
        }
      }
    }
  }

  /// <summary>
  /// A collection of PiecePoint items.
  /// </summary>
  public class PiecePointCollection : BindingList<PiecePoint>
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="PiecePointCollection"/> class.
    /// </summary>
    public PiecePointCollection ()
    {
      // Parameterless constructor for auto-generated code.
    }
  }
}
