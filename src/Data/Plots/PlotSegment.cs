using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using Talnonex.AccuMark.Generics;

namespace Talnonex.AccuMark.Data.Plots
{
  /// <summary>
  /// Only Flags is serialized. Tool type, line type and the points are marked XmlIgnore, so they do
  /// not survive an XML round trip.
  /// </summary>
  public class PlotSegment : PropertyChangedNotifier, ISegment<int>
  {
    /// <summary>
    ///   Initializes a new instance of the <see cref="PlotSegment" /> class.
    /// </summary>
    public PlotSegment ()
    {
      // The field initializer has already created m_PlotPoints when this runs, so the subscription
      // cannot meet null. The collection is never replaced, so the hook lasts as long as the
      // segment.
      m_PlotPoints.OnBoundingBoxChange += OnPlotPointsBoundingBoxChange;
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

    private Int32 m_Flags;

    /// <summary>
    ///   Gets or Sets the flags
    /// </summary>
    /// <value>
    ///  The flags.
    /// </value>
    [XmlAttribute]
    public Int32 Flags
    {
      get
      {
        return m_Flags;
      }
      set
      {
        // Flags is kept within 0..65535 although stored as Int32. For example, 65536 or -1 throws
        // before any assignment, so the previous value is kept. Values read from XML pass this
        // check too.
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

    /// <summary>
    /// Gets the plot points non static for binding designer.
    /// </summary>
    /// <value>
    /// The plot points non static.
    /// </value>
    [XmlIgnore]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [System.ComponentModel.Browsable(false)]
    public IList PointsA
    {
      get
      {
        // Returns the same collection as Points, so edits through either one update the same
        // bounding box.
        return m_PlotPoints;
      }
    }

    /// <summary>
    /// Gets the plot points.
    /// </summary>
    /// <value>
    /// The plot points.
    /// </value>
    [XmlIgnore]
    public IList<IPoint<Int32>> Points
    {
      get
      {
        return m_PlotPoints;
      }
    }


    private BoundedPointCollection<Int32> m_PlotPoints = new BoundedPointCollection<Int32>();

    /// <summary>
    /// Gets the bounding box.
    /// </summary>
    /// <value>
    /// The bounding box.
    /// </value>
    [XmlIgnore]
    public IBoundingBox<Int32> BoundingBox
    {
      get
      {
        return m_PlotPoints.BoundingBox;
      }
    }

    public event EventHandler OnGeometryChange;
    /// <summary>
    /// Called when [plot points bounding box change].
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    void OnPlotPointsBoundingBoxChange (object sender, EventArgs e)
    {
      // Raised only when there are subscribers. The segment, not the point collection, is passed
      // on as the sender.
      if (null != OnGeometryChange)
      {
        OnGeometryChange (this, e);
      }
    }
  }
}
