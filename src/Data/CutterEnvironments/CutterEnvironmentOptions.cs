/*
 * Defines the XML-serializable parts of a cutter environment. These are cut options (on/off flags
 * and distance values), the cutter table's type and size, drill size maps (an internal id paired
 * with a diameter), internal-to-tool maps, labeler size and margin, and a piece priority held as
 * an ordered list of category names. Each class follows the same pattern: a private field with a
 * default, a property mapped to an XML attribute, and a setter that notifies only when the value
 * differs. Only the piece priority owns a collection, which it creates lazily and reports as
 * "Categories". The XmlRoot names apply when a class is serialized on its own.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Xml.Serialization;


namespace Talnonex.AccuMark.Data.CutterEnvironments
{
  [XmlRoot("CutOptions")]
  public class CutterEnvironmentCutOptions : PropertyChangedNotifier
  {
    /// <summary>
    /// All flags default to false and all distances to 0. None has a DefaultValue, so XmlSerializer
    /// writes every one of these attributes, even when unchanged.
    /// </summary>
    private bool m_BidirectionalCut = false;
    private bool m_BidirectionalCutMirror = false;
    private bool m_CutSmallFirst = false;
    private bool m_CutNetParts = false;
    private bool m_Automatch = false;
    private bool m_NoOvercutOpenInternals = false;
    private bool m_NCPlus = false;
    private bool m_ASTM = false;
    private double m_CutSmallSlow = 0.0f;
    private double m_MaxMove = 0.0f;
    private double m_EdgeTolerance = 0.0f;
    private double m_FoldOvercut = 0.0f;

    [XmlAttribute]
    public bool BidirectionalCut
    {
      get
      {
        return m_BidirectionalCut;
      }
      set
      {
        if (value != m_BidirectionalCut)
        {
          m_BidirectionalCut = value;
          NotifyPropertyChanged("BidirectionalCut");
        }
      }
    }

    [XmlAttribute]
    public bool BidirectionalCutMirror
    {
      get
      {
        return m_BidirectionalCutMirror;
      }
      set
      {
        if (value != m_BidirectionalCutMirror)
        {
          m_BidirectionalCutMirror = value;
          NotifyPropertyChanged("BidirectionalCutMirror");
        }
      }
    }

    [XmlAttribute]
    public bool CutSmallFirst
    {
      get
      {
        return m_CutSmallFirst;
      }
      set
      {
        if (value != m_CutSmallFirst)
        {
          m_CutSmallFirst = value;
          NotifyPropertyChanged("CutSmallFirst");
        }
      }
    }

    [XmlAttribute]
    public bool CutNetParts
    {
      get
      {
        return m_CutNetParts;
      }
      set
      {
        if (value != m_CutNetParts)
        {
          m_CutNetParts = value;
          NotifyPropertyChanged("CutNetParts");
        }
      }
    }

    [XmlAttribute]
    public bool Automatch
    {
      get
      {
        return m_Automatch;
      }
      set
      {
        if (value != m_Automatch)
        {
          m_Automatch = value;
          NotifyPropertyChanged("Automatch");
        }
      }
    }

    [XmlAttribute]
    public bool NoOvercutOpenInternals
    {
      get
      {
        return m_NoOvercutOpenInternals;
      }
      set
      {
        if (value != m_NoOvercutOpenInternals)
        {
          m_NoOvercutOpenInternals = value;
          NotifyPropertyChanged("NoOvercutOpenInternals");
        }
      }
    }

    [XmlAttribute]
    public bool NCPlus
    {
      get
      {
        return m_NCPlus;
      }
      set
      {
        if (value != m_NCPlus)
        {
          m_NCPlus = value;
          NotifyPropertyChanged("NCPlus");
        }
      }
    }

    /// <summary>
    /// The XML attribute name is pinned to "ASTM", while the notification uses the property name
    /// "Astm". Bindings therefore match the property, and the file keeps the upper-case name.
    /// </summary>
    [XmlAttribute("ASTM")]
    public bool Astm
    {
      get
      {
        return m_ASTM;
      }
      set
      {
        if (value != m_ASTM)
        {
          m_ASTM = value;
          NotifyPropertyChanged("Astm");
        }
      }
    }

    [XmlAttribute]
    public double CutSmallSlow
    {
      get
      {
        return m_CutSmallSlow;
      }
      set
      {
        // Doubles are compared exactly, so a rounding difference counts as a change. For example,
        // 0.1 + 0.2 stored over 0.3 notifies, because the two differ in the last bit.
        if (value != m_CutSmallSlow)
        {
          m_CutSmallSlow = value;
          NotifyPropertyChanged("CutSmallSlow");
        }
      }
    }

    [XmlAttribute]
    public double MaxMove
    {
      get
      {
        return m_MaxMove;
      }
      set
      {
        if (value != m_MaxMove)
        {
          m_MaxMove = value;
          NotifyPropertyChanged("MaxMove");
        }
      }
    }

    [XmlAttribute]
    public double EdgeTolerance
    {
      get
      {
        return m_EdgeTolerance;
      }
      set
      {
        if (value != m_EdgeTolerance)
        {
          m_EdgeTolerance = value;
          NotifyPropertyChanged("EdgeTolerance");
        }
      }
    }

    [XmlAttribute]
    public double FoldOvercut
    {
      get
      {
        return m_FoldOvercut;
      }
      set
      {
        if (value != m_FoldOvercut)
        {
          m_FoldOvercut = value;
          NotifyPropertyChanged("FoldOvercut");
        }
      }
    }
  }

  [XmlRoot("CutterTable")]
  public class CutterEnvironmentCutterTable : PropertyChangedNotifier
  {
    /// <summary>
    /// Has no initializer, so the cutter type starts at the enum's zero value.
    /// </summary>
    private CutterEnvironmentCutterType m_Type;
    private double m_BiteLength = 0.0f;
    private bool m_VariableBite = false;
    private double m_Width = 0.0f;
    private double m_Length = 0.0f;

    [XmlAttribute]
    public CutterEnvironmentCutterType Type
    {
      get
      {
        return m_Type;
      }
      set
      {
        if (value != m_Type)
        {
          m_Type = value;
          NotifyPropertyChanged("Type");
        }
      }
    }

    [XmlAttribute]
    public double BiteLength
    {
      get
      {
        return m_BiteLength;
      }
      set
      {
        if (value != m_BiteLength)
        {
          m_BiteLength = value;
          NotifyPropertyChanged("BiteLength");
        }
      }
    }

    /// <summary>
    /// Stored alongside BiteLength. Nothing here ties the two together or checks one against the
    /// other.
    /// </summary>
    [XmlAttribute]
    public bool VariableBite
    {
      get
      {
        return m_VariableBite;
      }
      set
      {
        if (value != m_VariableBite)
        {
          m_VariableBite = value;
          NotifyPropertyChanged("VariableBite");
        }
      }
    }

    /// <summary>
    /// Width and Length are plain doubles. No setter rejects zero or negative sizes.
    /// </summary>
    [XmlAttribute]
    public double Width
    {
      get
      {
        return m_Width;
      }
      set
      {
        if (value != m_Width)
        {
          m_Width = value;
          NotifyPropertyChanged("Width");
        }
      }
    }

    [XmlAttribute]
    public double Length
    {
      get
      {
        return m_Length;
      }
      set
      {
        if (value != m_Length)
        {
          m_Length = value;
          NotifyPropertyChanged("Length");
        }
      }
    }
  }

  [XmlRoot("DrillSizeMap")]
  public class CutterEnvironmentDrillSizeMap : PropertyChangedNotifier
  {
    /// <summary>
    /// Nothing enforces unique ids, so a map collection can hold two entries with the same
    /// InternalId and keeps both.
    /// </summary>
    private int m_InternalId = 0;
    private double m_Diameter = 0.0f;

    [XmlAttribute]
    public int InternalId
    {
      get
      {
        return m_InternalId;
      }
      set
      {
        if (value != m_InternalId)
        {
          m_InternalId = value;
          NotifyPropertyChanged("InternalId");
        }
      }
    }

    [XmlAttribute]
    public double Diameter
    {
      get
      {
        return m_Diameter;
      }
      set
      {
        if (value != m_Diameter)
        {
          m_Diameter = value;
          NotifyPropertyChanged("Diameter");
        }
      }
    }
  }

  /// <summary>
  /// A bindable list with no keyed lookup. Entries stay in insertion order, and that order is the
  /// order written to XML.
  /// </summary>
  public class CutterEnvironmentDrillSizeMapCollection : BindingList<CutterEnvironmentDrillSizeMap>
  {
  }

  [XmlRoot("InternalToolMap")]
  public class CutterEnvironmentInternalToolMap : PropertyChangedNotifier
  {
    /// <summary>
    /// Both enum fields lack initializers and start at their enum's zero value.
    /// </summary>
    private CutterEnvironmentInternal m_Internal;
    private CutterEnvironmentTool m_Tool;

    [XmlAttribute]
    public CutterEnvironmentInternal Internal
    {
      get
      {
        return m_Internal;
      }
      set
      {
        if (value != m_Internal)
        {
          m_Internal = value;
          NotifyPropertyChanged("Internal");
        }
      }
    }

    [XmlAttribute]
    public CutterEnvironmentTool Tool
    {
      get
      {
        return m_Tool;
      }
      set
      {
        if (value != m_Tool)
        {
          m_Tool = value;
          NotifyPropertyChanged("Tool");
        }
      }
    }
  }

  public class CutterEnvironmentInternalToolMapCollection : BindingList<CutterEnvironmentInternalToolMap>
  {
  }

  [XmlRoot("Labeler")]
  public class CutterEnvironmentLabeler : PropertyChangedNotifier
  {
    private double m_Width = 0.0f;
    private double m_Height = 0.0f;
    /// <summary>
    /// The margin is stored apart from width and height. No check keeps it smaller than either.
    /// </summary>
    private double m_Margin = 0.0f;

    [XmlAttribute]
    public double Width
    {
      get
      {
        return m_Width;
      }
      set
      {
        if (value != m_Width)
        {
          m_Width = value;
          NotifyPropertyChanged("Width");
        }
      }
    }

    [XmlAttribute]
    public double Height
    {
      get
      {
        return m_Height;
      }
      set
      {
        if (value != m_Height)
        {
          m_Height = value;
          NotifyPropertyChanged("Height");
        }
      }
    }

    [XmlAttribute]
    public double Margin
    {
      get
      {
        return m_Margin;
      }
      set
      {
        if (value != m_Margin)
        {
          m_Margin = value;
          NotifyPropertyChanged("Margin");
        }
      }
    }
  }

  [XmlRoot("PiecePriority")]
  public class CutterEnvironmentPiecePriority : PropertyChangedNotifier
  {
    private CutterEnvironmentCategoryCollection m_Categories;

    /// <summary>
    /// Each string in the list is written as its own "Category" element, in list order, and read
    /// back in that order.
    /// </summary>
    [XmlElement("Category")]
    public CutterEnvironmentCategoryCollection Categories
    {
      get
      {
        if (m_Categories == null)
        {
          m_Categories = new CutterEnvironmentCategoryCollection();
          // Hooked once, at creation, so a change in the category list surfaces on the priority as
          // "Categories".
          m_Categories.ListChanged += new ListChangedEventHandler(CategoriesChanged);
        }

        return m_Categories;
      }
    }

    private void CategoriesChanged(object sender, ListChangedEventArgs e)
    {
      NotifyPropertyChanged("Categories");
    }
  }

  /// <summary>
  /// Strings raise no property changes, so only adding, removing or replacing a category reaches
  /// CategoriesChanged.
  /// </summary>
  public class CutterEnvironmentCategoryCollection : BindingList<string>
  {
  }

  /// <summary>
  /// Holds several piece-priority objects. Changes inside each one are reported only on that
  /// object.
  /// </summary>
  public class CutterEnvironmentPiecePriorityCollection : BindingList<CutterEnvironmentPiecePriority>
  {
  }
}
