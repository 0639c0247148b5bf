using System.Xml.Serialization;
using Talnonex.AccuMark.Data;

namespace Talnonex.AccuMark.Data.Pieces
{
  /// <summary>
  /// Holds three byte attributes, each limited to 0–255. An XML value outside that range, such as
  /// 256, makes deserialization fail instead of wrapping.
  /// </summary>
  public class PieceInternal1 : PropertyChangedNotifier
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="PieceInternal1"/> class.
    /// </summary>
    public PieceInternal1 ()
    {
      // Parameterless constructor for auto-generated code.
    }


    /// <summary>
    /// Starts at 0 when the XML omits the attribute.
    /// </summary>
    private byte m_InternalObjectId;
    /// <summary>
    /// Gets or sets the internal object id.
    /// </summary>
    /// <value>
    /// The internal object id.
    /// </value>
    [XmlAttribute]
    public byte InternalObjectId
    {
      get
      {
        return m_InternalObjectId;
      }
      set
      {
        if (value != m_InternalObjectId)
        {
          m_InternalObjectId = value;
          NotifyPropertyChanged ("InternalObjectId");
        }
      }
    }

    private byte m_IllustrationNumber;
    /// <summary>
    /// Gets or sets the illustration number.
    /// </summary>
    /// <value>
    /// The illustration number.
    /// </value>
    [XmlAttribute]
    public byte IllustrationNumber
    {
      get
      {
        return m_IllustrationNumber;
      }
      set
      {
        if (value != m_IllustrationNumber)
        {
          m_IllustrationNumber = value;
          NotifyPropertyChanged ("IllustrationNumber");
        }
      }
    }

    /// <summary>
    /// Starts at 0 when the XML omits the attribute, and like the others it is raised only on a
    /// real change.
    /// </summary>
    private byte m_PenNumber;
    /// <summary>
    /// Gets or sets the pen number.
    /// </summary>
    /// <value>
    /// The pen number.
    /// </value>
    [XmlAttribute]
    public byte PenNumber
    {
      get
      {
        return m_PenNumber;
      }
      set
      {
        if (value != m_PenNumber)
        {
          m_PenNumber = value;
          NotifyPropertyChanged ("PenNumber");
        }
      }
    }
  }
}
