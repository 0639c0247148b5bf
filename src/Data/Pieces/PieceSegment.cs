using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;
using Talnonex.AccuMark.Generics;

namespace Talnonex.AccuMark.Data.Pieces
{
  /// <summary>
  /// Line segment of a piece. Point edits surface in two ways: list changes become a "Points"
  /// property notification, and bounding box changes are raised as OnGeometryChange.
  /// </summary>
  public class PieceSegment : PropertyChangedNotifier, ISegment<double>
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="PieceSegment"/> class.
    /// </summary>
    public PieceSegment ()
    {
    }


    private PieceSegmentPointCollection m_PiecePoints;

    /// <summary>
    /// Gets the plot points.
    /// </summary>
    /// <value>
    /// The plot points.
    /// </value>
    [XmlIgnore]
    public IList<IPoint<double>> Points
    {
      get
      {
        // The collection is created on first read, and its two handlers are attached only here, so
        // every path to the points has to go through this getter.
        if (null == m_PiecePoints)
        {
          m_PiecePoints = new PieceSegmentPointCollection ();
          m_PiecePoints.OnBoundingBoxChange += OnPiecePointsBoundingBoxChange;
          m_PiecePoints.ListChanged += PiecePointsListChanged;
        }
        return m_PiecePoints;
      }
    }

    /// <summary>
    /// Gets the bounding box.
    /// </summary>
    /// <value>
    /// The bounding box.
    /// </value>
    [XmlIgnore]
    public IBoundingBox<double> BoundingBox
    {
      get
      {
        // Reading Points here creates the collection if needed, so a segment with no points still
        // returns the collection's box.
        if (Points is PieceSegmentPointCollection points)
        {
          return points.BoundingBox;
        }
        return null;
      }
    }


    private ToolType m_ToolType;

    /// <summary>
    ///   Gets or Sets the tool Type
    /// </summary>
    /// <value>
    ///   The Tool Type.
    /// </value>
    [XmlIgnore]
    public ToolType ToolType
    {
      get
      {
        return m_ToolType;
      }
      set
      {
        if (value != m_ToolType)
        {
          m_ToolType = value;
          NotifyPropertyChanged("ToolType");
        }
      }
    }

	  /// <summary>
	  /// Stays PlotSolid until a line type is set.
	  /// </summary>
	  private LineType m_LineType = LineType.PlotSolid;

    /// <summary>
    ///   Gets or Sets the Line Type
    /// </summary>
    /// <value>
    ///   The Line Type.
    /// </value>
    [XmlIgnore]
    public LineType LineType	
    {
      get
      {
        return m_LineType;
      }
      set
      {
        if (value != m_LineType)
        {
          m_LineType = value;
          NotifyPropertyChanged("LineType");
        }
      }
    }

    private int m_Flags;

    /// <summary>
    ///   Gets or Sets the flags
    /// </summary>
    /// <value>
    ///  The flags.
    /// </value>
    [XmlAttribute]
    public int Flags
    {
      get
      {
        return m_Flags;
      }
      set
      {
        // Flags must fit 0..65535. Anything outside throws and leaves the old value in place.
        if (value < 0 || value > ushort.MaxValue)
        {
          throw new ArgumentException(Strings.substituteuint16);
        }
        if (value != m_Flags)
        {
          m_Flags = value;
          NotifyPropertyChanged("Flags");
        }
      }
    }

    #region Event Handler Implementation

    public event EventHandler OnGeometryChange;
    void OnPiecePointsBoundingBoxChange (object sender, EventArgs e)
    {
      if (OnGeometryChange != null)
      {
        // Re-raised with this segment as sender, passing the collection's EventArgs through
        // unchanged.
        OnGeometryChange (this, e);
      }
    }

    void PiecePointsListChanged (object sender, ListChangedEventArgs e)
    {
      NotifyPropertyChanged ("Points");
    }

    #endregion
  }
}
