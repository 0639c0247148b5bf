/*
 * Describes one model placed in a cut report. Its names, size code, counts, fabric type,
 * shrink/stretch amounts and flags are written as XML attributes, and two child lists become
 * repeated ModelOption and ModelList elements. Setters store a value and notify through the
 * inherited NotifyPropertyChanged only when it differs from the stored one. Both lists are created
 * on first read, and their ListChanged events are passed on as changes to Options or Lists, so a
 * listener on the model sees edits inside either list. CutReportOrderModelCollection is the list
 * type that CutReport exposes as OrderModels.
 */
using System.Xml.Serialization;


namespace Talnonex.AccuMark.Data.Cuts
{
	/// <summary>
    /// Represents a CutReportOrderModel.
	/// </summary>
    public class CutReportOrderModel : PropertyChangedNotifier
    {
        #region Private Variables
        /// <summary>
        /// Backing fields start as null strings, zero numbers and null lists. Setters compare
        /// against them to suppress notifications for unchanged values.
        /// </summary>
        private string m_ModName;
        private string m_AltName;
        private string m_DynAltName;
        private string m_SizeCode;
        private short m_ModelNumber;
        private short m_AddPieceBundle;
        private string m_FabricType;
        private int m_ShrinkStretchX;
        private int m_ShrinkStretchY;
        private byte m_OrderFlags;
        private CutReportOrderModelOptionCollection m_Options;
        private CutReportOrderModelListCollection m_Lists;
        #endregion

        #region Public Properties
        /// <summary>
        /// The Original model being used.
        /// </summary>
        [XmlAttribute]
        public string ModName
        {
            get { return m_ModName; }
            set 
            {
                // When AreStringsDifferent finds no difference, nothing is stored or raised, so
                // reassigning the same model name is silent.
                if (AreStringsDifferent(value, m_ModName))
                {
                    m_ModName = value;
                    this.NotifyPropertyChanged("ModName");
                }
            }
        }

        /// <summary>
        /// The Alternate model being used.
        /// </summary>
        [XmlAttribute]
        public string AltName
        {
            get { return m_AltName; }
            set 
            {
                if (AreStringsDifferent(value, m_AltName))
                {
                    m_AltName = value;
                    this.NotifyPropertyChanged("AltName");
                }
            }
        }
        /// <summary>
        /// The dynamic alternate name for a model during a plan operation.
        /// </summary>
        [XmlAttribute]
        public string DynAltName
        {
            get { return m_DynAltName; }
            set 
            {
                if (AreStringsDifferent(value, m_DynAltName))
                {
                    m_DynAltName = value;
                    this.NotifyPropertyChanged("DynAltName");
                }
            }
        }
        /// <summary>
        /// The begin size for this model.
        /// </summary>
        [XmlAttribute]
        public string SizeCode
        {
            get { return m_SizeCode; }
            set
            {
                if (AreStringsDifferent(value, m_SizeCode))
                {
                    m_SizeCode = value;
                    this.NotifyPropertyChanged("SizeCode");
                }
            }
        }
        /// <summary>
        /// Lay count for this model.
        /// </summary>
        [XmlAttribute]
        public short ModelNumber
        {
            get { return m_ModelNumber; }
            set 
            {
                // A short, so values run from -32768 to 32767. Writing the stored value again
                // raises no notification.
                if (value != m_ModelNumber)
                {
                    m_ModelNumber = value;
                    this.NotifyPropertyChanged("ModelNumber");
                }
            }
        }
        /// <summary>
        /// 0 = Add Pieces, 1 = Add Bundles
        /// </summary>
        [XmlAttribute]
        public short AddPieceBundle
        {
            get { return m_AddPieceBundle; }
            set
            {
                // Only 0 and 1 are described, but any short is stored. Setting 2 is accepted and
                // notifies like any other change.
                if (value != m_AddPieceBundle)
                {
                    m_AddPieceBundle = value;
                    this.NotifyPropertyChanged("AddPieceBundle");
                }
            }
        }
        /// <summary>
        /// The fabric type of this model.
        /// </summary>
        [XmlAttribute]
        public string FabricType
        {
            get { return m_FabricType; }
            set 
            {
                if (AreStringsDifferent(value, m_FabricType))
                {
                    m_FabricType = value;
                    this.NotifyPropertyChanged("FabricType");
                }
            }
        }

        /// <summary>
        /// The amount the model is stretch or shrunk in the X direction.
        /// </summary>
        [XmlAttribute("ShStX")]
        public int ShrinkStretchX
        {
            get { return m_ShrinkStretchX; }
            set 
            {
                // Written to XML as ShStX while notifying as "ShrinkStretchX". The code assigns no
                // unit to the int, and negative or positive values are both kept as given.
                if (value != m_ShrinkStretchX)
                {
                    m_ShrinkStretchX = value;
                    this.NotifyPropertyChanged("ShrinkStretchX");
                }
            }
        }

        /// <summary>
        /// The amount the model is stretch or shrunk in the Y direction.
        /// </summary>
        [XmlAttribute("ShStY")]
        public int ShrinkStretchY
        {
            get { return m_ShrinkStretchY; }
            set 
            {
                // Stored independently of ShrinkStretchX. Changing one axis neither alters nor
                // notifies the other.
                if (value != m_ShrinkStretchY)
                {
                    m_ShrinkStretchY = value;
                    this.NotifyPropertyChanged("ShrinkStretchY");
                }
            }
        }
        /// <summary>
        /// The order flags.
        /// </summary>
        [XmlAttribute]
        public byte OrderFlags
        {
            get { return m_OrderFlags; }
            set 
            {
                // Flags are kept as one byte and compared as a whole. Flipping any single bit
                // counts as a change and raises one "OrderFlags" notification.
                if (value != m_OrderFlags)
                {
                    m_OrderFlags = value;
                    this.NotifyPropertyChanged("OrderFlags");
                }
            }
        }
        /// <summary>
        /// A piece option.
        /// </summary>
        [XmlElement("ModelOption")]
        public CutReportOrderModelOptionCollection Options
        {
            get 
            {
                // There is no setter, so XmlSerializer adds deserialized ModelOption elements to
                // the instance the getter returns. Creating it on null ensures the handler is
                // attached exactly once.
                if (m_Options == null)
                {
                    m_Options = new CutReportOrderModelOptionCollection();
                    m_Options.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.OptionsChanged);   
                }
                return m_Options; 
            }
        }

        /// <summary>
        /// A model's size list.
        /// </summary>
        [XmlElement("ModelList")]
        public CutReportOrderModelListCollection Lists
        {
            get 
            {
                if (m_Lists == null)
                {
                    m_Lists = new CutReportOrderModelListCollection();
                    // Subscribing here turns any add, remove or reset in the size list into a
                    // "Lists" change on the owning model.
                    m_Lists.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.ListsChanged);   
                }
                return m_Lists; 
            }
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// The change details in e are discarded. Listeners get only the property name and must
        /// re-read Options.
        /// </summary>
        private void OptionsChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            this.NotifyPropertyChanged("Options");
        }

        /// <summary>
        /// This passes size-list changes up to the model. Whether they then reach the report
        /// depends on OrderModels raising an item change for this model.
        /// </summary>
        private void ListsChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            this.NotifyPropertyChanged("Lists");
        }
        #endregion
    }


	/// <summary>
    /// Represents a CutReportOrderModel collection.
	/// </summary>
    public class CutReportOrderModelCollection : System.ComponentModel.BindingList<CutReportOrderModel>
    {
    }
}
