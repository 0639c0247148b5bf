/*
 * Holds a cutter environment as an XML-serializable object graph: scalar settings become
 * attributes of the CutterEnvironment element, nested option objects become child elements, and
 * three lists become repeated child elements. Every setter compares the incoming value with the
 * stored one and calls NotifyPropertyChanged with the property's name only when they differ, so
 * assigning the same value again raises nothing. The three lists are created on first read, and
 * each forwards its ListChanged event as a change of the owning property, so edits to list
 * contents surface on CutterEnvironment itself.
 */
using System.ComponentModel;
using System.Xml.Serialization;

namespace Talnonex.AccuMark.Data.CutterEnvironments
{
    #region Cutter Environment

    /// <summary>
    /// With no name given, XmlRoot falls back to the class name, so a document holding this object
    /// alone has CutterEnvironment as its root element.
    /// </summary>
    [XmlRoot]
    public class CutterEnvironment : AccuMarkData
    {
        private string m_NotchEnvironmentName = string.Empty;
        /// <summary>
        /// Both scales start at 100.0 rather than 0.0, so an instance built in code keeps 100.0 on
        /// each axis until a caller assigns something else.
        /// </summary>
        private double m_ScaleX = 100.0;
        private double m_ScaleY = 100.0;
        /// <summary>
        /// PerimeterTool starts at Pen instead of the enum's zero value; the nested objects below
        /// have no initializer and start null.
        /// </summary>
        private CutterEnvironmentTool m_PerimeterTool = CutterEnvironmentTool.Pen;
        private CutterEnvironmentCutterTable m_CutterTable;
        private CutterEnvironmentLabeler m_Labeler;
        private CutterEnvironmentBundling m_Bundling;
        private CutterEnvironmentCutOptions m_CutOptions;
        private CutterEnvironmentBiteOptions m_BiteOptions;
        private CutterEnvironmentInternalToolMapCollection m_InternalToolMaps;
        private CutterEnvironmentPiecePriorityCollection m_PiecePriorities;
        private CutterEnvironmentDrillSizeMapCollection m_DrillSizeMaps;

        [XmlAttribute]
        public string NotchEnvironmentName
        {
            get { return m_NotchEnvironmentName; }
            set
            {
                // String properties compare through the inherited AreStringsDifferent helper
                // rather than !=, so what counts as a change for strings is decided there.
                if (AreStringsDifferent(value, m_NotchEnvironmentName))
                {
                    m_NotchEnvironmentName = value;
                    NotifyPropertyChanged("NotchEnvironmentName");
                }
            }
        }

        [XmlAttribute]
        public double ScaleX
        {
            get { return m_ScaleX; }
            set
            {
                // This is an exact double comparison; assigning NaN notifies on every call,
                // because NaN != NaN is true.
                if (value != m_ScaleX)
                {
                    m_ScaleX = value;
                    NotifyPropertyChanged("ScaleX");
                }
            }
        }

        [XmlAttribute]
        public double ScaleY
        {
            get { return m_ScaleY; }
            set
            {
                if (value != m_ScaleY)
                {
                    m_ScaleY = value;
                    NotifyPropertyChanged("ScaleY");
                }
            }
        }

        [XmlAttribute]
        public CutterEnvironmentTool PerimeterTool
        {
            get { return m_PerimeterTool; }
            set
            {
                if (value != m_PerimeterTool)
                {
                    m_PerimeterTool = value;
                    NotifyPropertyChanged("PerimeterTool");
                }
            }
        }

        [XmlElement]
        public CutterEnvironmentCutterTable CutterTable
        {
            get { return m_CutterTable; }
            set
            {
                // Only replacing the object raises a notification. The setter does not subscribe
                // to the new object, so edits made inside it are not reported as a change of
                // CutterTable. Labeler, Bundling, CutOptions and BiteOptions behave the same way,
                // and all five return null until assigned.
                if (value != m_CutterTable)
                {
                    m_CutterTable = value;
                    NotifyPropertyChanged("CutterTable");
                }
            }
        }

        [XmlElement]
        public CutterEnvironmentLabeler Labeler
        {
            get { return m_Labeler; }
            set
            {
                if (value != m_Labeler)
                {
                    m_Labeler = value;
                    NotifyPropertyChanged("Labeler");
                }
            }
        }

        [XmlElement]
        public CutterEnvironmentBundling Bundling
        {
            get { return m_Bundling; }
            set
            {
                if (value != m_Bundling)
                {
                    m_Bundling = value;
                    NotifyPropertyChanged("Bundling");
                }
            }
        }

        [XmlElement]
        public CutterEnvironmentCutOptions CutOptions
        {
            get { return m_CutOptions; }
            set
            {
                if (value != m_CutOptions)
                {
                    m_CutOptions = value;
                    NotifyPropertyChanged("CutOptions");
                }
            }
        }

        [XmlElement]
        public CutterEnvironmentBiteOptions BiteOptions
        {
            get { return m_BiteOptions; }
            set
            {
                if (value != m_BiteOptions)
                {
                    m_BiteOptions = value;
                    NotifyPropertyChanged("BiteOptions");
                }
            }
        }

        /// <summary>
        /// A named XmlElement on a collection writes each item as its own InternalToolMap element
        /// directly under CutterEnvironment, with no wrapping element. There is no setter, so
        /// XmlSerializer adds deserialized items to the instance returned by this getter.
        /// </summary>
        [XmlElement("InternalToolMap")]
        public CutterEnvironmentInternalToolMapCollection InternalToolMaps
        {
            get
            {
                // The field is assigned only here, so the getter never returns null and the
                // ListChanged handler is attached exactly once.
                if (m_InternalToolMaps == null)
                {
                    m_InternalToolMaps = new CutterEnvironmentInternalToolMapCollection();
                    m_InternalToolMaps.ListChanged += InternalToolMapsChanged;
                }
                return m_InternalToolMaps;
            }
        }

        /// <summary>
        /// Every kind of list change is collapsed into one notification naming InternalToolMaps,
        /// with no detail about which item changed or how. PiecePrioritiesChanged and
        /// DrillSizeMapsChanged follow the same pattern for their lists.
        /// </summary>
        private void InternalToolMapsChanged(object sender, ListChangedEventArgs e)
        {
            NotifyPropertyChanged("InternalToolMaps");
        }

        [XmlElement("PiecePriority")]
        public CutterEnvironmentPiecePriorityCollection PiecePriorities
        {
            get
            {
                if (m_PiecePriorities == null)
                {
                    m_PiecePriorities = new CutterEnvironmentPiecePriorityCollection();
                    m_PiecePriorities.ListChanged += PiecePrioritiesChanged;
                }
                return m_PiecePriorities;
            }
        }

        private void PiecePrioritiesChanged(object sender, ListChangedEventArgs e)
        {
            NotifyPropertyChanged("PiecePriorities");
        }

        /// <summary>
        /// Items serialize as repeated DrillSizeMap elements and are filled through the getter in
        /// the same way as InternalToolMaps.
        /// </summary>
        [XmlElement("DrillSizeMap")]
        public CutterEnvironmentDrillSizeMapCollection DrillSizeMaps
        {
            get
            {
                if (m_DrillSizeMaps == null)
                {
                    m_DrillSizeMaps = new CutterEnvironmentDrillSizeMapCollection();
                    m_DrillSizeMaps.ListChanged += DrillSizeMapsChanged;
                }
                return m_DrillSizeMaps;
            }
        }

        private void DrillSizeMapsChanged(object sender, ListChangedEventArgs e)
        {
            NotifyPropertyChanged("DrillSizeMaps");
        }
    }

    #endregion

    #region Cutter Environment Bite Options

    /// <summary>
    /// XmlRoot sets the element name only when this type is serialized on its own. Inside
    /// CutterEnvironment, the element name comes from the BiteOptions property, which has the same
    /// spelling.
    /// </summary>
    [XmlRoot("BiteOptions")]
    public class CutterEnvironmentBiteOptions : PropertyChangedNotifier
    {
        /// <summary>
        /// Clip and ParkHead both start at 0.0 and are written as attributes of the BiteOptions
        /// element.
        /// </summary>
        private double m_Clip;
        private double m_ParkHead;

        [XmlAttribute]
        public double Clip
        {
            get { return m_Clip; }
            set
            {
                if (value != m_Clip)
                {
                    m_Clip = value;
                    NotifyPropertyChanged("Clip");
                }
            }
        }

        [XmlAttribute]
        public double ParkHead
        {
            get { return m_ParkHead; }
            set
            {
                if (value != m_ParkHead)
                {
                    m_ParkHead = value;
                    NotifyPropertyChanged("ParkHead");
                }
            }
        }
    }

    #endregion

    #region Cutter Environment Bundling

    [XmlRoot("Bundling")]
    public class CutterEnvironmentBundling : PropertyChangedNotifier
    {
        private CutterEnvironmentBundleType m_BundleType;
        /// <summary>
        /// FirstBundle has no initializer and stays null until it is set; XmlSerializer writes no
        /// attribute for a null string.
        /// </summary>
        private string m_FirstBundle;

        [XmlAttribute]
        public CutterEnvironmentBundleType BundleType
        {
            get { return m_BundleType; }
            set
            {
                if (value != m_BundleType)
                {
                    m_BundleType = value;
                    NotifyPropertyChanged("BundleType");
                }
            }
        }

        [XmlAttribute]
        public string FirstBundle
        {
            get { return m_FirstBundle; }
            set
            {
                if (AreStringsDifferent(value, m_FirstBundle))
                {
                    m_FirstBundle = value;
                    NotifyPropertyChanged("FirstBundle");
                }
            }
        }
    }

    #endregion
}
