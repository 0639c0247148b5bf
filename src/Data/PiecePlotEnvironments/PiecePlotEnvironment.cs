using System.ComponentModel;
using System.Xml.Serialization;

namespace Talnonex.AccuMark.Data.PiecePlotEnvironments
{
  /// <summary>
  /// XML-serialized plot settings. Scalar settings are written as attributes, and nested objects
  /// and lists are written as elements. Every change, including one inside a nested object or list,
  /// is raised as PropertyChanged with this class's property name.
  /// </summary>
  [XmlRoot]
  public class PiecePlotEnvironment : AccuMarkData
  {
    public PiecePlotEnvironment()
    {
    }


    /// <summary>
    /// Starts as an empty string, not null, so a fresh instance or XML without this attribute reads
    /// as empty. The setter can still store null.
    /// </summary>
    private string m_NotchEnvironmentName = string.Empty;
    /// <summary>
    /// Gets or sets the name of the notch environment.
    /// </summary>
    /// <value>
    /// The name of the notch environment.
    /// </value>
    [XmlAttribute]
    public string NotchEnvironmentName
    {
      get
      {
        return m_NotchEnvironmentName;
      }
      set
      {
        if (AreStringsDifferent (value, m_NotchEnvironmentName))
        {
          m_NotchEnvironmentName = value;
          NotifyPropertyChanged ("NotchEnvironmentName");
        }
      }
    }

    private double m_Rotation;
    /// <summary>
    /// Gets or sets the rotation.
    /// </summary>
    /// <value>
    /// The rotation.
    /// </value>
    [XmlAttribute]
    public double Rotation
    {
      get
      {
        return m_Rotation;
      }
      set
      {
        // Doubles are compared exactly. NaN never equals itself, so assigning NaN raises a
        // notification every time.
        if (value != m_Rotation)
        {
          m_Rotation = value;
          NotifyPropertyChanged ("Rotation");
        }
      }
    }

    /// <summary>
    /// When the XML has no ScaleX attribute the setter is never called, so 100.0 stays in place.
    /// </summary>
    private double m_ScaleX = 100.0;
    /// <summary>
    /// Gets or sets the x.
    /// </summary>
    /// <value>
    /// The x.
    /// </value>
    [XmlAttribute]
    public double ScaleX
    {
      get
      {
        return m_ScaleX;
      }
      set
      {
        if (value != m_ScaleX)
        {
          m_ScaleX = value;
          NotifyPropertyChanged ("ScaleX");
        }
      }
    }

    /// <summary>
    /// Same default as ScaleX, so an unscaled environment has ScaleX equal to ScaleY.
    /// </summary>
    private double m_ScaleY = 100.0;
    /// <summary>
    /// Gets or sets the y.
    /// </summary>
    /// <value>
    /// The y.
    /// </value>
    [XmlAttribute]
    public double ScaleY
    {
      get
      {
        return m_ScaleY;
      }
      set
      {
        if (value != m_ScaleY)
        {
          m_ScaleY = value;
          NotifyPropertyChanged ("ScaleY");
        }
      }
    }

    private bool m_PointAnnotation;
    /// <summary>
    /// Gets or sets a value indicating whether [add annotation to plot].
    /// </summary>
    /// <value>
    ///   <c>true</c> if [add annotation to plot]; otherwise, <c>false</c>.
    /// </value>
    [XmlAttribute]
    public bool PointAnnotation
    {
      get
      {
        return m_PointAnnotation;
      }
      set
      {
        if (value != m_PointAnnotation)
        {
          m_PointAnnotation = value;
          NotifyPropertyChanged ("PointAnnotation");
        }
      }
    }

    private bool m_GradingAnnotation;
    /// <summary>
    /// Gets or sets a value indicating whether this instance has grading annotation.
    /// </summary>
    /// <value>
    ///   <c>true</c> if this instance has grading annotation; otherwise, <c>false</c>.
    /// </value>
    [XmlAttribute]
    public bool GradingAnnotation
    {
      get
      {
        return m_GradingAnnotation;
      }
      set
      {
        if (value != m_GradingAnnotation)
        {
          m_GradingAnnotation = value;
          NotifyPropertyChanged ("GradingAnnotation");
        }
      }
    }

    private bool m_ConnectGradePoints;
    /// <summary>
    /// Gets or sets a value indicating whether [connect grade points].
    /// </summary>
    /// <value>
    ///   <c>true</c> if [connect grade points]; otherwise, <c>false</c>.
    /// </value>
    [XmlAttribute]
    public bool ConnectGradePoints
    {
      get
      {
        return m_ConnectGradePoints;
      }
      set
      {
        if (value != m_ConnectGradePoints)
        {
          m_ConnectGradePoints = value;
          NotifyPropertyChanged ("ConnectGradePoints");
        }
      }
    }


    private bool m_PDSAnnotations;
    /// <summary>
    /// Gets or sets a value indicating whether [pds annotations].
    /// </summary>
    /// <value>
    /// 	<c>true</c> if [pds annotations]; otherwise, <c>false</c>.
    /// </value>
    [XmlAttribute]
    public bool PDSAnnotations
    {
      get
      {
        return m_PDSAnnotations;
      }
      set
      {
        if (value != m_PDSAnnotations)
        {
          m_PDSAnnotations = value;
          NotifyPropertyChanged ("PDSAnnotations");
        }
      }
    }

    private PiecePlotEnvironmentPieceAnnotation m_PieceAnnotation;
    /// <summary>
    /// Gets or sets the piece annotation.
    /// </summary>
    /// <value>
    /// The piece annotation.
    /// </value>
    [XmlAttribute]
    public PiecePlotEnvironmentPieceAnnotation PieceAnnotation
    {
      get
      {
        return m_PieceAnnotation;
      }
      set
      {
        if (value != m_PieceAnnotation)
        {
          m_PieceAnnotation = value;
          NotifyPropertyChanged ("PieceAnnotation");
        }
      }
    }

    private PiecePlotEnvironmentPlotSizes m_PlotSizes;
    /// <summary>
    /// Gets or sets the plot sizes.
    /// </summary>
    /// <value>
    /// The plot sizes.
    /// </value>
    [XmlAttribute]
    public PiecePlotEnvironmentPlotSizes PlotSizes
    {
      get
      {
        return m_PlotSizes;
      }
      set
      {
        if (value != m_PlotSizes)
        {
          m_PlotSizes = value;
          NotifyPropertyChanged ("PlotSizes");
        }
      }
    }

    /// <summary>
    /// Defaults to Pen. The other enum-typed settings here start at their type's default value.
    /// </summary>
    private PiecePlotEnvironmentTool m_PerimeterTool = PiecePlotEnvironmentTool.Pen;
    /// <summary>
    /// Gets or sets the perimeter tool.
    /// </summary>
    /// <value>
    /// The perimeter tool.
    /// </value>
    [XmlAttribute]
    public PiecePlotEnvironmentTool PerimeterTool
    {
      get
      {
        return m_PerimeterTool;
      }
      set
      {
        if (value != m_PerimeterTool)
        {
          m_PerimeterTool = value;
          NotifyPropertyChanged ("PerimeterTool");
        }
      }
    }


    private PiecePlotEnvironmentTitleBlockAnnotation m_TitleBlockAnnotation;

    /// <summary>
    /// Gets or sets the title block annotation.
    /// </summary>
    /// <value>
    /// The title block annotation.
    /// </value>
    [XmlElement]
    public PiecePlotEnvironmentTitleBlockAnnotation TitleBlockAnnotation
    {
      get
      {
        // The getter never returns null. Because XmlSerializer reads this property when writing, a
        // TitleBlockAnnotation element is always emitted, even if the XML it was loaded from had
        // none.
        if (m_TitleBlockAnnotation == null)
        {
          m_TitleBlockAnnotation = new PiecePlotEnvironmentTitleBlockAnnotation();
          m_TitleBlockAnnotation.PropertyChanged += TitleBlockAnnotationPropertyChanged;
        }
        return m_TitleBlockAnnotation;
      }
      set
      {
        // Replacing the instance moves the handler from the old object to the new one. If null is
        // assigned, the next read creates a fresh default object.
        if (value != m_TitleBlockAnnotation)
        {
          // The handler is detached first, so the discarded object no longer raises changes on
          // this environment.
          if (null != m_TitleBlockAnnotation)
          {
            m_TitleBlockAnnotation.PropertyChanged -= TitleBlockAnnotationPropertyChanged;
          }
          m_TitleBlockAnnotation = value;
          if (null != m_TitleBlockAnnotation)
          {
            m_TitleBlockAnnotation.PropertyChanged += TitleBlockAnnotationPropertyChanged;
          }
          NotifyPropertyChanged ("TitleBlockAnnotation");
        }
      }
    }

    private PiecePlotEnvironmentLabelToolMapCollection m_LabelToolMaps;

    /// <summary>
    /// Gets the label tool maps.
    /// </summary>
    /// <value>
    /// The label tool maps.
    /// </value>
    [XmlElement ("LabelToolMap")]
    public PiecePlotEnvironmentLabelToolMapCollection LabelToolMaps
    {
      get
      {
        // Same lazy pattern as Sizes. There is no setter, so the serializer fills this instance
        // and the ListChanged handler stays attached.
        if (null == m_LabelToolMaps)
        {
          m_LabelToolMaps = new PiecePlotEnvironmentLabelToolMapCollection();
          m_LabelToolMaps.ListChanged += new ListChangedEventHandler (LabelToolMapsListChanged);
        }
        return m_LabelToolMaps;
      }
    }

    private PiecePlotEnvironmentSizeCollection m_Sizes;
    /// <summary>
    /// Gets the sizes.
    /// </summary>
    /// <value>
    /// The sizes.
    /// </value>
    [XmlElement ("Size")]
    public PiecePlotEnvironmentSizeCollection Sizes
    {
      get
      {
        if (null == m_Sizes)
        {
          m_Sizes = new PiecePlotEnvironmentSizeCollection();
          m_Sizes.ListChanged += new ListChangedEventHandler (SizesListChanged);
        }
        return m_Sizes;
      }
    }


    /// <summary>
    /// The inner property name is dropped. Any change inside the annotation surfaces only as
    /// TitleBlockAnnotation.
    /// </summary>
    void TitleBlockAnnotationPropertyChanged (object sender, PropertyChangedEventArgs e)
    {
      NotifyPropertyChanged ("TitleBlockAnnotation");
    }

    /// <summary>
    /// Adds, removes and resets in the map list surface as LabelToolMaps.
    /// </summary>
    void LabelToolMapsListChanged (object sender, ListChangedEventArgs e)
    {
      NotifyPropertyChanged ("LabelToolMaps");
    }

    /// <summary>
    /// Adds, removes and resets in the size list surface as Sizes.
    /// </summary>
    void SizesListChanged (object sender, ListChangedEventArgs e)
    {
      NotifyPropertyChanged ("Sizes");
    }
  }
}
