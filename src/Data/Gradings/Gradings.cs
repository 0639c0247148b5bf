/*
 * Models grading data for XML serialization. GradingBase carries the shared counters and two
 * lazily created lists, one of GradingRule and one of GradingPieceSize, and Grading and RuleTable
 * each add their own attributes on top of it. Each GradingRule owns a GradingRulePoint made of
 * flags and enum options, plus a list of GradingRuleGrowth X/Y pairs. Setters call
 * NotifyPropertyChanged only when the value changes. Each list forwards its ListChanged event as a
 * change of the property that owns it.
 */
using System.ComponentModel;
using System.Xml.Serialization;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace Talnonex.AccuMark.Data.Gradings
{
    #region Grading Rule Growth

    /// <summary>
    /// Holds one X/Y growth pair; both values default to 0.0 and are written as attributes on each
    /// Growth item element.
    /// </summary>
    public class GradingRuleGrowth : PropertyChangedNotifier
    {
        private double m_GrowthX;
        private double m_GrowthY;

        [XmlAttribute]
        public double GrowthX
        {
            get { return m_GrowthX; }
            set
            {
                if (value != m_GrowthX)
                {
                    m_GrowthX = value;
                    NotifyPropertyChanged("GrowthX");
                }
            }
        }

        [XmlAttribute]
        public double GrowthY
        {
            get { return m_GrowthY; }
            set
            {
                if (value != m_GrowthY)
                {
                    m_GrowthY = value;
                    NotifyPropertyChanged("GrowthY");
                }
            }
        }
    }

    /// <summary>
    /// Adds no members and behaves as BindingList&lt;GradingRuleGrowth&gt;. Its ListChanged on add,
    /// remove and reset is what GradingRule listens to.
    /// </summary>
    public class GradingRuleGrowthCollection : BindingList<GradingRuleGrowth>
    {

    }

    #endregion

    #region Grading Rule Point

    public class GradingRulePoint : PropertyChangedNotifier
    {
        /// <summary>
        /// The seven bool flags start false, so a new point has every option switched off.
        /// </summary>
        private bool m_LiftAndPlunge;
        private bool m_AlternateStart;
        private bool m_Entry;
        private bool m_MTMPasteAdjust;
        private bool m_Stacking;
        private bool m_Facing;
        private bool m_Rotation;
        /// <summary>
        /// These three enums start at named members (Off, None, Normal) instead of relying on the
        /// enum's zero value.
        /// </summary>
        private GradingRulePointSmoothing m_Smoothing = GradingRulePointSmoothing.Off;
        private GradingRulePointSegmentBlockBuffer m_SegmentBlockBuffer = GradingRulePointSegmentBlockBuffer.None;
        private GradingRulePointGrading m_Grading = GradingRulePointGrading.Normal;
        private int m_NotchIndex;

        [XmlAttribute]
        public bool LiftAndPlunge
        {
            get { return m_LiftAndPlunge; }
            set
            {
                if (value != m_LiftAndPlunge)
                {
                    m_LiftAndPlunge = value;
                    NotifyPropertyChanged("LiftAndPlunge");
                }
            }
        }

        [XmlAttribute]
        public bool AlternateStart
        {
            get { return m_AlternateStart; }
            set
            {
                if (value != m_AlternateStart)
                {
                    m_AlternateStart = value;
                    NotifyPropertyChanged("AlternateStart");
                }
            }
        }

        [XmlAttribute]
        public bool Entry
        {
            get { return m_Entry; }
            set
            {
                if (value != m_Entry)
                {
                    m_Entry = value;
                    NotifyPropertyChanged("Entry");
                }
            }
        }

        /// <summary>
        /// The XML attribute is spelled MTMPasteAdjust, but the notification carries the property
        /// name MadeToMeasurePasteAdjust. Code that listens for changes and code that reads the XML
        /// must each use their own spelling.
        /// </summary>
        [XmlAttribute("MTMPasteAdjust")]
        public bool MadeToMeasurePasteAdjust
        {
            get { return m_MTMPasteAdjust; }
            set
            {
                if (value != m_MTMPasteAdjust)
                {
                    m_MTMPasteAdjust = value;
                    NotifyPropertyChanged("MadeToMeasurePasteAdjust");
                }
            }
        }

        [XmlAttribute]
        public bool Stacking
        {
            get { return m_Stacking; }
            set
            {
                if (value != m_Stacking)
                {
                    m_Stacking = value;
                    NotifyPropertyChanged("Stacking");
                }
            }
        }

        [XmlAttribute]
        public bool Facing
        {
            get { return m_Facing; }
            set
            {
                if (value != m_Facing)
                {
                    m_Facing = value;
                    NotifyPropertyChanged("Facing");
                }
            }
        }

        [XmlAttribute]
        public bool Rotation
        {
            get { return m_Rotation; }
            set
            {
                if (value != m_Rotation)
                {
                    m_Rotation = value;
                    NotifyPropertyChanged("Rotation");
                }
            }
        }

        [XmlAttribute]
        public GradingRulePointSmoothing Smoothing
        {
            get { return m_Smoothing; }
            set
            {
                if (value != m_Smoothing)
                {
                    m_Smoothing = value;
                    NotifyPropertyChanged("Smoothing");
                }
            }
        }

        [XmlAttribute]
        public GradingRulePointSegmentBlockBuffer SegmentBlockBuffer
        {
            get { return m_SegmentBlockBuffer; }
            set
            {
                if (value != m_SegmentBlockBuffer)
                {
                    m_SegmentBlockBuffer = value;
                    NotifyPropertyChanged("SegmentBlockBuffer");
                }
            }
        }

        [XmlAttribute]
        public GradingRulePointGrading Grading
        {
            get { return m_Grading; }
            set
            {
                if (value != m_Grading)
                {
                    m_Grading = value;
                    NotifyPropertyChanged("Grading");
                }
            }
        }

        /// <summary>
        /// RangeValidator only declares the 1 to 99 inclusive range to the Enterprise Library
        /// validation block. The setter itself accepts any int, so a value such as 0 or 150 is
        /// caught only when a validator is run over the object. The field starts at 0, which is
        /// outside that range, until a value is assigned.
        /// </summary>
        [XmlAttribute]
        [RangeValidator(1, RangeBoundaryType.Inclusive, 99, RangeBoundaryType.Inclusive)]
        public int NotchIndex
        {
            get { return m_NotchIndex; }
            set
            {
                if (value != m_NotchIndex)
                {
                    m_NotchIndex = value;
                    NotifyPropertyChanged("NotchIndex");
                }
            }
        }
    }

    #endregion

    #region Grading Piece Size

    public class GradingPieceSize : PropertyChangedNotifier
    {
        /// <summary>
        /// Name starts as a fresh SizeId, so the getter is non-null on a new instance.
        /// </summary>
        private SizeId m_Name = new SizeId();
        private GradingBreakFlag m_BreakFlag;
        private int m_DbVersion;

        /// <summary>
        /// When reading XML, XmlSerializer reads attributes such as DbVersion before child elements
        /// such as Name. The deserialized DbVersion is therefore already in place when the Name
        /// setter stamps it.
        /// </summary>
        [XmlElement]
        public SizeId Name
        {
            get { return m_Name; }
            set
            {
                if (value != m_Name)
                {
                    m_Name = value;
                    // DbVersion is copied onto the incoming SizeId only at assignment time, so
                    // changing DbVersion later leaves the existing Name untouched. The value must
                    // be non-null, because it is dereferenced here after being stored.
                    m_Name.DbVersion = m_DbVersion;
                    NotifyPropertyChanged("Name");
                }
            }
        }

        [XmlAttribute]
        public GradingBreakFlag BreakFlag
        {
            get { return m_BreakFlag; }
            set
            {
                if (value != m_BreakFlag)
                {
                    m_BreakFlag = value;
                    NotifyPropertyChanged("BreakFlag");
                }
            }
        }

        [XmlAttribute]
        public int DbVersion
        {
            get { return m_DbVersion; }
            set
            {
                if (value != m_DbVersion)
                {
                    m_DbVersion = value;
                    NotifyPropertyChanged("DbVersion");
                }
            }
        }
    }

    /// <summary>
    /// Adds no members and behaves as BindingList&lt;GradingPieceSize&gt;; GradingBase.Sizes
    /// subscribes to its ListChanged event.
    /// </summary>
    public class PieceSizeCollection : BindingList<GradingPieceSize>
    {

    }

    #endregion

    #region Grading Rule

    public class GradingRule : PropertyChangedNotifier
    {
        /// <summary>
        /// Comment starts as an empty string rather than null, so it is written as an empty
        /// attribute instead of being left out.
        /// </summary>
        private string m_Comment = string.Empty;
        private short m_RuleId;
        /// <summary>
        /// The point is created up front, so Point is non-null on a new rule, whereas Growth is
        /// created only when first read.
        /// </summary>
        private GradingRulePoint m_Point = new GradingRulePoint();
        private GradingRuleGrowthCollection m_Growth;

        [XmlAttribute]
        public string Comment
        {
            get { return m_Comment; }
            set
            {
                if (AreStringsDifferent(value, m_Comment))
                {
                    m_Comment = value;
                    NotifyPropertyChanged("Comment");
                }
            }
        }

        [XmlAttribute]
        public short RuleId
        {
            get { return m_RuleId; }
            set
            {
                if (value != m_RuleId)
                {
                    m_RuleId = value;
                    NotifyPropertyChanged("RuleId");
                }
            }
        }

        [XmlElement]
        public GradingRulePoint Point
        {
            get { return m_Point; }
            set
            {
                // Replacing Point notifies, but the new point's own changes are not forwarded,
                // because no handler is attached to it.
                if (value != m_Point)
                {
                    m_Point = value;
                    NotifyPropertyChanged("Point");
                }
            }
        }

        /// <summary>
        /// With an unnamed XmlElement on a collection, each item is written as a Growth element
        /// directly under GradingRule. There is no setter, so deserialized items are added to the
        /// list this getter returns.
        /// </summary>
        [XmlElement]
        public GradingRuleGrowthCollection Growth
        {
            get
            {
                if (m_Growth == null)
                {
                    m_Growth = new GradingRuleGrowthCollection();
                    // The handler is attached only here, when the list is created, so it is
                    // attached exactly once per rule.
                    m_Growth.ListChanged += GrowthListChanged;
                }
                return m_Growth;
            }
        }

        private void GrowthListChanged(object sender, ListChangedEventArgs e)
        {
            NotifyPropertyChanged("Growth");
        }
    }

    public class GradingRuleCollection : BindingList<GradingRule>
    {

    }

    #endregion

    #region Grading

    /// <summary>
    /// Adds two free-text comments to the layout shared through GradingBase. Both start as empty
    /// strings rather than null.
    /// </summary>
    public class Grading : GradingBase
    {
        private string m_Comment1 = string.Empty;
        private string m_Comment2 = string.Empty;

        [XmlAttribute]
        public string Comment1
        {
            get { return m_Comment1; }
            set
            {
                if (AreStringsDifferent(value, m_Comment1))
                {
                    m_Comment1 = value;
                    NotifyPropertyChanged("Comment1");
                }
            }
        }

        [XmlAttribute]
        public string Comment2
        {
            get { return m_Comment2; }
            set
            {
                if (AreStringsDifferent(value, m_Comment2))
                {
                    m_Comment2 = value;
                    NotifyPropertyChanged("Comment2");
                }
            }
        }
    }

    #endregion

    #region Grading Base Class

    /// <summary>
    /// Shared by Grading and RuleTable. The counters BreakCount, SizeCount and BaseIndex are stored
    /// independently of the Rules and Sizes lists, and nothing here keeps SizeCount equal to
    /// Sizes.Count or keeps BaseIndex inside the list.
    /// </summary>
    public abstract class GradingBase : AccuMarkData
    {
        private short m_NumBreaks;
        private short m_BaseIndex;
        private short m_NumSizes;
        /// <summary>
        /// SizeIncrement starts at 1 and SizeIdType at Numeric; the three short counters start at
        /// 0.
        /// </summary>
        private byte m_SizeIncrement = 1;
        private SizeIdType m_SizeIdType = SizeIdType.Numeric;
        private GradingRuleCollection m_Rules;
        private PieceSizeCollection m_Sizes;

        /// <summary>
        /// The value is serialized under the attribute name NumBreaks but notified as BreakCount.
        /// SizeCount and NumSizes are split the same way.
        /// </summary>
        [XmlAttribute("NumBreaks")]
        public short BreakCount
        {
            get { return m_NumBreaks; }
            set
            {
                if (value != m_NumBreaks)
                {
                    m_NumBreaks = value;
                    NotifyPropertyChanged("BreakCount");
                }
            }
        }

        [XmlAttribute("NumSizes")]
        public short SizeCount
        {
            get { return m_NumSizes; }
            set
            {
                if (value != m_NumSizes)
                {
                    m_NumSizes = value;
                    NotifyPropertyChanged("SizeCount");
                }
            }
        }

        [XmlAttribute]
        public short BaseIndex
        {
            get { return m_BaseIndex; }
            set
            {
                if (value != m_BaseIndex)
                {
                    m_BaseIndex = value;
                    NotifyPropertyChanged("BaseIndex");
                }
            }
        }

        [XmlAttribute]
        public byte SizeIncrement
        {
            get { return m_SizeIncrement; }
            set
            {
                if (value != m_SizeIncrement)
                {
                    m_SizeIncrement = value;
                    NotifyPropertyChanged("SizeIncrement");
                }
            }
        }

        [XmlAttribute]
        public SizeIdType SizeIdType
        {
            get { return m_SizeIdType; }
            set
            {
                if (value != m_SizeIdType)
                {
                    m_SizeIdType = value;
                    NotifyPropertyChanged("SizeIdType");
                }
            }
        }

        /// <summary>
        /// Rules are written as repeated GradingRule elements and sizes as repeated PieceSize
        /// elements, with no wrapper elements. Both lists are get-only and are filled through the
        /// getter during deserialization.
        /// </summary>
        [XmlElement("GradingRule")]
        public GradingRuleCollection Rules
        {
            get
            {
                // Lazy creation guarantees a non-null list and a single subscription to
                // ListChanged.
                if (m_Rules == null)
                {
                    m_Rules = new GradingRuleCollection();
                    m_Rules.ListChanged += RulesChanged;
                }
                return m_Rules;
            }
        }

        [XmlElement("PieceSize")]
        public PieceSizeCollection Sizes
        {
            get
            {
                if (m_Sizes == null)
                {
                    m_Sizes = new PieceSizeCollection();
                    m_Sizes.ListChanged += SizesChanged;
                }
                return m_Sizes;
            }
        }

        /// <summary>
        /// Any change to the rules list, including adds, removes and resets, surfaces as one
        /// notification for Rules; SizesChanged does the same for Sizes.
        /// </summary>
        private void RulesChanged(object sender, ListChangedEventArgs e)
        {
            NotifyPropertyChanged("Rules");
        }

        private void SizesChanged(object sender, ListChangedEventArgs e)
        {
            NotifyPropertyChanged("Sizes");
        }
    }

    #endregion

    #region Rule Table

    public class RuleTable : GradingBase
    {
        private int dim;
        /// <summary>
        /// A new table starts with Digitizer as its source type and an empty source name.
        /// </summary>
        private GradeRuleSourceType m_RuleSourceType = GradeRuleSourceType.Digitizer;
        private string m_RuleSourceName = string.Empty;
        /// <summary>
        /// BaseSize and DigitizedSize have no initializer and stay null until assigned, unlike
        /// GradingPieceSize.Name.
        /// </summary>
        private SizeId m_BaseSize;
        private SizeId m_DigitizedSize;

        [XmlAttribute]
        public int Dim
        {
            get { return dim; }
            set
            {
                if (value != dim)
                {
                    dim = value;
                    NotifyPropertyChanged("Dim");
                }
            }
        }

        [XmlAttribute]
        public GradeRuleSourceType RuleSourceType
        {
            get { return m_RuleSourceType; }
            set
            {
                if (value != m_RuleSourceType)
                {
                    m_RuleSourceType = value;
                    NotifyPropertyChanged("RuleSourceType");
                }
            }
        }

        [XmlAttribute]
        public string RuleSourceName
        {
            get { return m_RuleSourceName; }
            set
            {
                if (AreStringsDifferent(value, m_RuleSourceName))
                {
                    m_RuleSourceName = value;
                    NotifyPropertyChanged("RuleSourceName");
                }
            }
        }

        [XmlElement]
        public SizeId BaseSize
        {
            get { return m_BaseSize; }
            set
            {
                if (value != m_BaseSize)
                {
                    m_BaseSize = value;
                    // DbVersion is the value inherited through GradingBase. It is copied into the
                    // SizeId once, at assignment, and the assigned value must be non-null because
                    // it is dereferenced here. DigitizedSize follows the same rule.
                    m_BaseSize.DbVersion = DbVersion;
                    NotifyPropertyChanged("BaseSize");
                }
            }
        }

        [XmlElement]
        public SizeId DigitizedSize
        {
            get { return m_DigitizedSize; }
            set
            {
                if (value != m_DigitizedSize)
                {
                    m_DigitizedSize = value;
                    m_DigitizedSize.DbVersion = DbVersion;
                    NotifyPropertyChanged("DigitizedSize");
                }
            }
        }
    }

    /// <summary>
    /// Adds no members and behaves as BindingList&lt;RuleTable&gt;.
    /// </summary>
    public class RuleTableCollection : BindingList<RuleTable>
    {

    }

    #endregion
}
