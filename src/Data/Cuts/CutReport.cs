/*
 * Holds one cut report as an object that XmlSerializer can read and write: the scalar values
 * become XML attributes on the report element, and four child lists become repeated child
 * elements. Every property setter stores the new value and raises the inherited
 * NotifyPropertyChanged only when the value differs from the stored one, so bound views refresh
 * once per real change. The four lists are created on first read, and their ListChanged events are
 * passed on as a change of the owning property, so edits inside a list show up as a change on the
 * report. No member checks values or ties them together; totals, counts and percentages are kept
 * exactly as assigned.
 */
using System.Xml.Serialization;


namespace Talnonex.AccuMark.Data.Cuts
{
    /// <summary>
    /// Represents a CutReport.
    /// </summary>
    public class CutReport : PropertyChangedNotifier
    {
        #region Private Variables
        /// <summary>
        /// Backing fields hold the last value set through each property, and setters compare
        /// against them to decide whether to notify. Until something is assigned they keep the type
        /// defaults: null for strings and zero for the numeric fields.
        /// </summary>
        private string m_MarkerName;
        private string m_OrderNumber;
        private string m_Description;
        private string m_M20;
        private double m_ClothWidth;
        private double m_ClothLength;
        /// <summary>
        /// Labeler, OpStop and Complete are bytes rather than bools, so any value from 0 to 255 is
        /// accepted. XmlSerializer writes them as numbers, not as true/false.
        /// </summary>
        private byte m_Labeler;
        private byte m_OpStop;
        private string m_CutParam;
        private string m_NotchParam;
        /// <summary>
        /// The estimated times are kept as text and never parsed here, so a value such as "12" or
        /// an empty string is stored unchanged.
        /// </summary>
        private string m_EstTimeM;
        private string m_EstTimeS;
        private byte m_Complete;
        private double m_Utilization;
        private double m_PieceArea;
        private double m_PlaidRepeat;
        private double m_PlaidOffset;
        private double m_StripeRepeat;
        private double m_StripeOffset;
        private double m_TotalPerimeter;
        private double m_TotalStraightPerimeter;
        private double m_TotalCurvedPerimeter;
        private double m_TotalInternalLength;
        private double m_TotalStraightInternalLength;
        private double m_TotalCurvedInternalLength;
        private string m_LayLimits;
        private string m_Matching;
        private string m_Annotation;
        private string m_BlockBuffer;
        /// <summary>
        /// Notch counts and TotalSizes are shorts, so they range from -32768 to 32767 with no
        /// further check on assignment.
        /// </summary>
        private short m_Notch1Count;
        private short m_Notch2Count;
        private short m_Notch3Count;
        private short m_Notch4Count;
        private short m_Notch5Count;
        private short m_TotalSizes;
        /// <summary>
        /// These list fields stay null until the matching property getter first runs. Nothing else
        /// assigns them, so the getter is the single place where each list is created and hooked
        /// up.
        /// </summary>
        private CutReportTraitCollection m_Traits;
        private CutReportLabelCollection m_Labels;
        private CutReportOverrideCollection m_Overrides;
        private CutReportOrderModelCollection m_OrderModels;
        #endregion

		#region Public Properties
        /// <summary>
        /// The name of the marker.
        /// </summary>
        [XmlAttribute]
        public string MarkerName
        {
            get { return m_MarkerName; }
            set 
            {
                // The comparison is handed to the inherited AreStringsDifferent. When it reports
                // no difference, neither the field nor any listener is touched, so assigning the
                // same marker name again raises nothing.
                if (AreStringsDifferent(value, m_MarkerName))
                {
                    m_MarkerName = value;
                    // The literal has to match the property name exactly, because listeners match
                    // on that string. If the property is renamed and the literal is not, bindings
                    // on the new name no longer see changes.
                    this.NotifyPropertyChanged("MarkerName");
                }
            }
        }
        /// <summary>
        /// The order number this marker is a part of.
        /// </summary>
        [XmlAttribute]
        public string OrderNumber
        {
            get { return m_OrderNumber; }
            set
            {
                if (AreStringsDifferent(value, m_OrderNumber))
                {
                    m_OrderNumber = value;
                    this.NotifyPropertyChanged("OrderNumber");
                }
            }
        }
        /// <summary>
        /// Description of the marker.
        /// </summary>
        [XmlAttribute]
        public string Description
        {
            get { return m_Description; }
            set 
            {
                if (AreStringsDifferent(value, m_Description))
                {
                    m_Description = value;
                    this.NotifyPropertyChanged("Description");
                }
            }
        }
        /// <summary>
        /// The M20 message.
        /// </summary>
        [XmlAttribute]
        public string M20
        {
            get { return m_M20; }
            set
            {
                if (AreStringsDifferent(value, m_M20))
                {
                    m_M20 = value;
                    this.NotifyPropertyChanged("M20");
                }
            }
        }
        /// <summary>
        /// The width of the cloth being cut.
        /// </summary>
        [XmlAttribute]
        public double ClothWidth
        {
            get { return m_ClothWidth; }
            set 
            {
                // Doubles are compared exactly. Setting 60.0 when 60.0 is stored raises nothing,
                // while 60.0000001 counts as a change and notifies. Because NaN never equals
                // itself, each assignment of NaN counts as a change.
                if (value != m_ClothWidth)
                {
                    m_ClothWidth = value;
                    this.NotifyPropertyChanged("ClothWidth");
                }
            }
        }
        /// <summary>
        /// The planned length of the cloth being cut.
        /// </summary>
        [XmlAttribute]
        public double ClothLength
        {
            get { return m_ClothLength; }
            set 
            {
                if (value != m_ClothLength)
                {
                    m_ClothLength = value;
                    this.NotifyPropertyChanged("ClothLength");
                }
            }
        }
        /// <summary>
        /// True if the override for the Labeler is set; otherwise, false.
        /// </summary>
        [XmlAttribute]
        public byte Labeler
        {
            // The getter returns the raw byte. Callers that treat it as a flag decide for
            // themselves what a nonzero value means.
            get { return m_Labeler; }
            set
            {
                if (value != m_Labeler)
                {
                    m_Labeler = value;
                    this.NotifyPropertyChanged("Labeler");
                }
            }
        }
        /// <summary>
        /// True if the override for the Operator Stop is set; otherwise, false.
        /// </summary>
        [XmlAttribute]
        public byte OpStop
        {
            get { return m_OpStop; }
            set
            {
                // The same compare-then-notify rule as Labeler applies, so writing 1 twice
                // notifies only once.
                if (value != m_OpStop)
                {
                    m_OpStop = value;
                    this.NotifyPropertyChanged("OpStop");
                }
            }
        }
        /// <summary>
        /// The cut parameter.
        /// </summary>
        [XmlAttribute]
        public string CutParam
        {
            get { return m_CutParam; }
            set 
            {
                if (AreStringsDifferent(value, m_CutParam))
                {
                    m_CutParam = value;
                    this.NotifyPropertyChanged("CutParam");
                }
            }
        }
        /// <summary>
        /// The notch parameter.
        /// </summary>
        [XmlAttribute]
        public string NotchParam
        {
            get { return m_NotchParam; }
            set
            {
                if (AreStringsDifferent(value, m_NotchParam))
                {
                    m_NotchParam = value;
                    this.NotifyPropertyChanged("NotchParam");
                }
            }
        }
        /// <summary>
        /// The estimated cut time, in minutes.
        /// </summary>
        [XmlAttribute]
        public string EstTimeM
        {
            get { return m_EstTimeM; }
            set
            {
                // Minutes and seconds are separate, independent strings. Changing one neither
                // adjusts nor notifies the other.
                if (AreStringsDifferent(value, m_EstTimeM))
                {
                    m_EstTimeM = value;
                    this.NotifyPropertyChanged("EstTimeM");
                }
            }
        }
        /// <summary>
        /// The estimated cut time, in seconds.
        /// </summary>
        [XmlAttribute]
        public string EstTimeS
        {
            get { return m_EstTimeS; }
            set
            {
                if (AreStringsDifferent(value, m_EstTimeS))
                {
                    m_EstTimeS = value;
                    this.NotifyPropertyChanged("EstTimeS");
                }
            }
        }
        /// <summary>
        /// True if the cut is complete; otherwise, false.
        /// </summary>
        [XmlAttribute]
        public byte Complete
        {
            get { return m_Complete; }
            set
            {
                // Moving Complete from 0 to 1 raises a single "Complete" notification. A later
                // write of 1 raises none.
                if (value != m_Complete)
                {
                    m_Complete = value;
                    this.NotifyPropertyChanged("Complete");
                }
            }
        }
        /// <summary>
        /// The material utilization, in percent, for the cut.
        /// </summary>
        [XmlAttribute]
        public double Utilization
        {
            get { return m_Utilization; }
            set
            {
                // The value is not clamped. 87.5 is stored as given, and so are 150 or -3, each
                // with one notification if it differs from the stored value.
                if (value != m_Utilization)
                {
                    m_Utilization = value;
                    this.NotifyPropertyChanged("Utilization");
                }
            }
        }
        /// <summary>
        /// The total area of the pieces used in the cut.
        /// </summary>
        [XmlAttribute]
        public double PieceArea
        {
            get { return m_PieceArea; }
            set
            {
                if (value != m_PieceArea)
                {
                    m_PieceArea = value;
                    this.NotifyPropertyChanged("PieceArea");
                }
            }
        }
        /// <summary>
        /// With no XmlAttribute name argument, these plaid and stripe values are written under
        /// their own property names, and each notifies under that same name.
        /// </summary>
        [XmlAttribute]
        public double PlaidRepeat
        {
            get { return m_PlaidRepeat; }
            set
            {
                if (value != m_PlaidRepeat)
                {
                    m_PlaidRepeat = value;
                    this.NotifyPropertyChanged("PlaidRepeat");
                }
            }
        }
        [XmlAttribute]
        public double PlaidOffset
        {
            get { return m_PlaidOffset; }
            set
            {
                if (value != m_PlaidOffset)
                {
                    m_PlaidOffset = value;
                    this.NotifyPropertyChanged("PlaidOffset");
                }
            }
        }
        [XmlAttribute]
        public double StripeRepeat
        {
            get { return m_StripeRepeat; }
            set
            {
                if (value != m_StripeRepeat)
                {
                    m_StripeRepeat = value;
                    this.NotifyPropertyChanged("StripeRepeat");
                }
            }
        }
        [XmlAttribute]
        public double StripeOffset
        {
            get { return m_StripeOffset; }
            set
            {
                if (value != m_StripeOffset)
                {
                    m_StripeOffset = value;
                    this.NotifyPropertyChanged("StripeOffset");
                }
            }
        }
        /// <summary>
        /// The total perimeter of the pieces used in the cut.
        /// </summary>
        [XmlAttribute]
        public double TotalPerimeter
        {
            get { return m_TotalPerimeter; }
            set
            {
                // TotalPerimeter is not derived from the straight and curved totals. All three are
                // set on their own, so changing one neither updates nor notifies the others, and
                // their sum need not match.
                if (value != m_TotalPerimeter)
                {
                    m_TotalPerimeter = value;
                    this.NotifyPropertyChanged("TotalPerimeter");
                }
            }
        }
        /// <summary>
        /// The total straight perimeter of the pieces used in the cut.
        /// </summary>
        [XmlAttribute]
        public double TotalStraightPerimeter
        {
            get { return m_TotalStraightPerimeter; }
            set
            {
                if (value != m_TotalStraightPerimeter)
                {
                    m_TotalStraightPerimeter = value;
                    this.NotifyPropertyChanged("TotalStraightPerimeter");
                }
            }
        }
        /// <summary>
        /// The total curved perimeter of the pieces used in the cut.
        /// </summary>
        [XmlAttribute]
        public double TotalCurvedPerimeter
        {
            get { return m_TotalCurvedPerimeter; }
            set
            {
                if (value != m_TotalCurvedPerimeter)
                {
                    m_TotalCurvedPerimeter = value;
                    this.NotifyPropertyChanged("TotalCurvedPerimeter");
                }
            }
        }
        /// <summary>
        /// The total internal length of the cut.
        /// </summary>
        [XmlAttribute]
        public double TotalInternalLength
        {
            get { return m_TotalInternalLength; }
            set
            {
                // The internal-length totals work like the perimeter totals: they are separate
                // stored values, not computed from one another.
                if (value != m_TotalInternalLength)
                {
                    m_TotalInternalLength = value;
                    this.NotifyPropertyChanged("TotalInternalLength");
                }
            }
        }
        /// <summary>
        /// The straight internal length of the cut.
        /// </summary>
        [XmlAttribute]
        public double TotalStraightInternalLength
        {
            get { return m_TotalStraightInternalLength; }
            set
            {
                if (value != m_TotalStraightInternalLength)
                {
                    m_TotalStraightInternalLength = value;
                    this.NotifyPropertyChanged("TotalStraightInternalLength");
                }
            }
        }
        /// <summary>
        /// The curved internal length of the cut.
        /// </summary>
        [XmlAttribute]
        public double TotalCurvedInternalLength
        {
            get { return m_TotalCurvedInternalLength; }
            set
            {
                if (value != m_TotalCurvedInternalLength)
                {
                    m_TotalCurvedInternalLength = value;
                    this.NotifyPropertyChanged("TotalCurvedInternalLength");
                }
            }
        }
        /// <summary>
        /// The lay limits for this marker.
        /// </summary>
        [XmlAttribute]
        public string LayLimits
        {
            get { return m_LayLimits; }
            set
            {
                // Lay limits are held as one opaque string. Nothing here splits or interprets its
                // contents.
                if (AreStringsDifferent(value, m_LayLimits))
                {
                    m_LayLimits = value;
                    this.NotifyPropertyChanged("LayLimits");
                }
            }
        }
        /// <summary>
        /// Information about matching for this marker.
        /// </summary>
        [XmlAttribute]
        public string Matching
        {
            get { return m_Matching; }
            set
            {
                if (AreStringsDifferent(value, m_Matching))
                {
                    m_Matching = value;
                    this.NotifyPropertyChanged("Matching");
                }
            }
        }
        /// <summary>
        /// User defined annotation.
        /// </summary>
        [XmlAttribute]
        public string Annotation
        {
            get { return m_Annotation; }
            set
            {
                if (AreStringsDifferent(value, m_Annotation))
                {
                    m_Annotation = value;
                    this.NotifyPropertyChanged("Annotation");
                }
            }
        }
        /// <summary>
        /// The block buffer for this marker.
        /// </summary>
        [XmlAttribute]
        public string BlockBuffer
        {
            get { return m_BlockBuffer; }
            set
            {
                // BlockBuffer follows the same string rule as the other text properties.
                if (AreStringsDifferent(value, m_BlockBuffer))
                {
                    m_BlockBuffer = value;
                    this.NotifyPropertyChanged("BlockBuffer");
                }
            }
        }

        /// <summary>
        /// Number of notches recorded for notch Type1.
        /// </summary>
        [XmlAttribute("Notch1Ct")]
        public short Notch1Count
        {
            // The XML attribute is named Notch1Ct while the notification uses the property name
            // "Notch1Count". Changing the attribute argument changes what is read and written in
            // XML; renaming the property without updating the literal breaks listeners.
            get { return m_Notch1Count; }
            set
            {
                if (value != m_Notch1Count)
                {
                    m_Notch1Count = value;
                    this.NotifyPropertyChanged("Notch1Count");
                }
            }
        }
        /// <summary>
        /// Number of notches recorded for notch Type2.
        /// </summary>
        [XmlAttribute("Notch2Ct")]
        public short Notch2Count
        {
            get { return m_Notch2Count; }
            set
            {
                if (value != m_Notch2Count)
                {
                    m_Notch2Count = value;
                    this.NotifyPropertyChanged("Notch2Count");
                }
            }
        }
        /// <summary>
        /// Number of notches recorded for notch Type3.
        /// </summary>
        [XmlAttribute("Notch3Ct")]
        public short Notch3Count
        {
            get { return m_Notch3Count; }
            set
            {
                if (value != m_Notch3Count)
                {
                    m_Notch3Count = value;
                    this.NotifyPropertyChanged("Notch3Count");
                }
            }
        }
        /// <summary>
        /// Number of notches recorded for notch Type4.
        /// </summary>
        [XmlAttribute("Notch4Ct")]
        public short Notch4Count
        {
            get { return m_Notch4Count; }
            set
            {
                if (value != m_Notch4Count)
                {
                    m_Notch4Count = value;
                    this.NotifyPropertyChanged("Notch4Count");
                }
            }
        }
        /// <summary>
        /// Number of notches recorded for notch Type5.
        /// </summary>
        [XmlAttribute("Notch5Ct")]
        public short Notch5Count
        {
            get { return m_Notch5Count; }
            set
            {
                if (value != m_Notch5Count)
                {
                    m_Notch5Count = value;
                    this.NotifyPropertyChanged("Notch5Count");
                }
            }
        }
        /// <summary>
        /// The total number of sizes used to create this cut.
        /// </summary>
        [XmlAttribute()]
        public short TotalSizes
        {
            // The empty parentheses on XmlAttribute behave like the plain attribute, so this value
            // is written as TotalSizes.
            get { return m_TotalSizes; }
            set
            {
                if (value != m_TotalSizes)
                {
                    m_TotalSizes = value;
                    this.NotifyPropertyChanged("TotalSizes");
                }
            }
        }
        /// <summary>
        /// The traits for the marker.
        /// </summary>
        [XmlElement("Attribute")]
        public CutReportTraitCollection Traits
        {
            // There is no setter. XmlSerializer fills this list by reading the getter and adding
            // items to the returned collection, so the getter must return a usable instance, which
            // the lazy creation below provides.
            get
            {
                // The list is created only when the field is null. The ListChanged handler is
                // therefore attached once, and later reads return the same instance with the same
                // subscription.
                if (m_Traits == null)
                {
                    m_Traits = new CutReportTraitCollection();
                    // Hooking ListChanged here makes adds, removes and resets in the list raise a
                    // "Traits" change on the report. Item edits are reported as well only if the
                    // items themselves raise property-change notifications.
                    m_Traits.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.TraitsChanged);
                }
                return m_Traits; 
            }
        }
        /// <summary>
        /// Labels.
        /// </summary>
        [XmlElement("Label")]
        public CutReportLabelCollection Labels
        {
            // Label entries are written as repeated Label elements directly under the report, with
            // no wrapping element, because XmlElement is placed on a collection property.
            get 
            {
                if (m_Labels == null)
                {
                    m_Labels = new CutReportLabelCollection();
                    m_Labels.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.LabelsChanged);   
                }
                return m_Labels; 
            }
        }
        /// <summary>
        /// Override records.
        /// </summary>
        [XmlElement("Override")]
        public CutReportOverrideCollection Overrides
        {
            get
            {
                // Reading Overrides on a fresh report creates an empty list. An empty list adds no
                // Override elements when serialized.
                if (m_Overrides == null)
                {
                    m_Overrides = new CutReportOverrideCollection();
                    m_Overrides.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.OverridesChanged);   
                }
                return m_Overrides; 
            }
        }
        /// <summary>
        /// Order model information.
        /// </summary>
        [XmlElement("OrderModel")]
        public CutReportOrderModelCollection OrderModels
        {
            // OrderModels is created lazily like the other lists, and its changes are passed on
            // under the name "OrderModels".
            get 
            {
                if (m_OrderModels == null)
                {
                    m_OrderModels = new CutReportOrderModelCollection();
                    m_OrderModels.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.OrderModelsChanged);   
                }
                return m_OrderModels; 
            }
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// The handler ignores the sender and the change kind. Any list change, whether an add, a
        /// delete or a reset, is collapsed into one notification naming the list property.
        /// </summary>
        private void TraitsChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            this.NotifyPropertyChanged("Traits");
        }

        private void LabelsChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            this.NotifyPropertyChanged("Labels");
        }

        private void OverridesChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            this.NotifyPropertyChanged("Overrides");
        }

        /// <summary>
        /// Listeners learn only that OrderModels changed. They have to re-read the list to find out
        /// which entry was added, removed or edited.
        /// </summary>
        private void OrderModelsChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            this.NotifyPropertyChanged("OrderModels");
        }
        #endregion
    }
}
