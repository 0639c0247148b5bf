namespace Talnonex.AccuMark.Data.Plots
{
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;

    /// <summary>
    /// Class PlotReportOrderModel.
    /// Implements the <see cref="Talnonex.AccuMark.PropertyChangedNotifier" />
    /// </summary>
    /// <seealso cref="Talnonex.AccuMark.PropertyChangedNotifier" />
    public class PlotReportOrderModel : PropertyChangedNotifier
    {
        /// <summary>
        /// The m_ mod name
        /// </summary>
        private String m_ModName;
        /// <summary>
        /// The m_ alt name
        /// </summary>
        private String m_AltName;
        /// <summary>
        /// The m_ dyn alt name
        /// </summary>
        private String m_DynAltName;
        /// <summary>
        /// The m_ size code
        /// </summary>
        private String m_SizeCode;
        /// <summary>
        /// The m_ model number
        /// </summary>
        private Int16 m_ModelNumber;
        /// <summary>
        /// The m_ add piece bundle
        /// </summary>
        private Int16 m_AddPieceBundle;
        /// <summary>
        /// The m_ fabric type
        /// </summary>
        private String m_FabricType;
        /// <summary>
        /// The m_ shrink stretch x
        /// </summary>
        private Int32 m_ShrinkStretchX;
        /// <summary>
        /// The m_ shrink stretch y
        /// </summary>
        private Int32 m_ShrinkStretchY;
        /// <summary>
        /// The m_ order flags
        /// </summary>
        private Byte m_OrderFlags;
        /// <summary>
        /// The m_ options
        /// </summary>
        private PlotReportOrderModelOptionCollection m_Options;
        /// <summary>
        /// The m_ lists
        /// </summary>
        private PlotReportOrderModelListCollection m_Lists;

        #region Properties

        /// <summary>
        /// Gets or sets the name of the model.
        /// </summary>
        /// <value>The name of the model.</value>
        [XmlAttribute("ModName")]
        public String ModelName
        {
            get
            {
                return this.m_ModName;
            }
            set
            {
                // Assigns and notifies only when the new value differs, so setting the same name
                // again raises nothing. The notification string must stay the property name
                // "ModelName", not the XML attribute name "ModName", or bound listeners will not
                // match it.
                if (PropertyChangedNotifier.AreStringsDifferent(value, this.m_ModName))
                {
                    this.m_ModName = value;
                    this.NotifyPropertyChanged("ModelName");
                }
            }
        }
        /// <summary>
        /// Gets or sets the name of the alteration.
        /// </summary>
        /// <value>The name of the alteration.</value>
        [XmlAttribute("AltName")]
        public String AlterationName
        {
            get
            {
                return this.m_AltName;
            }
            set
            {
                // XML uses "AltName" but notifications use "AlterationName". Changing the
                // attribute string breaks reading files already written, while renaming the
                // property alone does not.
                if (PropertyChangedNotifier.AreStringsDifferent(value, this.m_AltName))
                {
                    this.m_AltName = value;
                    this.NotifyPropertyChanged("AlterationName");
                }
            }
        }
        /// <summary>
        /// Gets or sets the name of the dynamic alteration.
        /// </summary>
        /// <value>The name of the dynamic alteration.</value>
        [XmlAttribute("DynAltName")]
        public String DynamicAlterationName
        {
            get
            {
                return this.m_DynAltName;
            }
            set
            {
                if (PropertyChangedNotifier.AreStringsDifferent(value, this.m_DynAltName))
                {
                    this.m_DynAltName = value;
                    this.NotifyPropertyChanged("DynamicAlterationName");
                }
            }
        }
        /// <summary>
        /// Gets or sets the size code.
        /// </summary>
        /// <value>The size code.</value>
        [XmlAttribute()]
        public String SizeCode
        {
            get
            {
                return this.m_SizeCode;
            }
            set
            {
                if (PropertyChangedNotifier.AreStringsDifferent(value, this.m_SizeCode))
                {
                    this.m_SizeCode = value;
                    this.NotifyPropertyChanged("SizeCode");
                }
            }
        }
        /// <summary>
        /// Gets or sets the model number.
        /// </summary>
        /// <value>The model number.</value>
        [XmlAttribute()]
        public Int16 ModelNumber
        {
            get
            {
                return this.m_ModelNumber;
            }
            set
            {
                // Int16 attribute, so a model number read from XML must fit in -32768..32767. A
                // larger value makes deserialization fail rather than wrap.
                if (value != this.m_ModelNumber)
                {
                    this.m_ModelNumber = value;
                    this.NotifyPropertyChanged("ModelNumber");
                }
            }
        }
        /// <summary>
        /// Gets or sets the add piece bundle.
        /// </summary>
        /// <value>The add piece bundle.</value>
        [XmlAttribute()]
        public Int16 AddPieceBundle
        {
            get
            {
                return this.m_AddPieceBundle;
            }
            set
            {
                if (value != this.m_AddPieceBundle)
                {
                    this.m_AddPieceBundle = value;
                    this.NotifyPropertyChanged("AddPieceBundle");
                }
            }
        }
        /// <summary>
        /// Gets or sets the type of the fabric.
        /// </summary>
        /// <value>The type of the fabric.</value>
        [XmlAttribute()]
        public String FabricType
        {
            get
            {
                return this.m_FabricType;
            }
            set
            {
                if (PropertyChangedNotifier.AreStringsDifferent(value, this.m_FabricType))
                {
                    this.m_FabricType = value;
                    this.NotifyPropertyChanged("FabricType");
                }
            }
        }
        /// <summary>
        /// Gets or sets the shrink stretch x.
        /// </summary>
        /// <value>The shrink stretch x.</value>
        [XmlAttribute("ShStX")]
        public Int32 ShrinkStretchX
        {
            // Stored under the short name "ShStX". The X and Y values are independent Int32s, and
            // this setter does not check their range or sign.
            get
            {
                return this.m_ShrinkStretchX;
            }
            set
            {
                if (value != this.m_ShrinkStretchX)
                {
                    this.m_ShrinkStretchX = value;
                    this.NotifyPropertyChanged("ShrinkStretchX");
                }
            }
        }
        /// <summary>
        /// Gets or sets the shrink stretch y.
        /// </summary>
        /// <value>The shrink stretch y.</value>
        [XmlAttribute("ShStY")]
        public Int32 ShrinkStretchY
        {
            get
            {
                return this.m_ShrinkStretchY;
            }
            set
            {
                if (value != this.m_ShrinkStretchY)
                {
                    this.m_ShrinkStretchY = value;
                    this.NotifyPropertyChanged("ShrinkStretchY");
                }
            }
        }
        /// <summary>
        /// Gets or sets the order flags.
        /// </summary>
        /// <value>The order flags.</value>
        [XmlAttribute()]
        public Byte OrderFlags
        {
            get
            {
                return this.m_OrderFlags;
            }
            set
            {
                // A single byte, so only 0..255 can be held or read back from XML.
                if (value != this.m_OrderFlags)
                {
                    this.m_OrderFlags = value;
                    this.NotifyPropertyChanged("OrderFlags");
                }
            }
        }

        #endregion

        /// <summary>
        /// Gets the options.
        /// </summary>
        /// <value>The options.</value>
        [XmlElement("ModelOption")]
        public PlotReportOrderModelOptionCollection Options
        {
            get
            {
                // Created on first access and never replaced, because there is no setter. The
                // ListChanged hook is attached once, together with the instance. XmlSerializer
                // fills a collection property like this through its getter, so items read from XML
                // land in the collection that carries this hook.
                if (this.m_Options == null)
                {
                    this.m_Options = new PlotReportOrderModelOptionCollection();
                    this.m_Options.ListChanged += OptionsListChanged;
                }
                return this.m_Options;
            }
        }
        /// <summary>
        /// Gets the lists.
        /// </summary>
        /// <value>The lists.</value>
        [XmlElement("ModelList")]
        public PlotReportOrderModelListCollection Lists
        {
            get
            {
                if (this.m_Lists == null)
                {
                    // Same lazy pattern as Options, so the hook to ListsListChanged is always in
                    // place before any caller or the serializer can add entries.
                    this.m_Lists = new PlotReportOrderModelListCollection();
                    this.m_Lists.ListChanged += ListsListChanged;
                }
                return this.m_Lists;
            }
        }

        #region Events

        /// <summary>
        /// Lists the list changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="eventArgs">The <see cref="System.ComponentModel.ListChangedEventArgs" /> instance containing the event data.</param>
        private void ListsListChanged(object sender, ListChangedEventArgs eventArgs)
        {
            // Any change inside the collection is surfaced as a change of the Lists property as a
            // whole. Listeners learn that something changed, not which entry or how.
            this.NotifyPropertyChanged("Lists");
        }
        /// <summary>
        /// Optionses the list changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="eventArgs">The <see cref="System.ComponentModel.ListChangedEventArgs" /> instance containing the event data.</param>
        private void OptionsListChanged(object sender, ListChangedEventArgs eventArgs)
        {
            // Reports collection edits under "Options", the property name, so bindings on Options
            // refresh after items are added or removed.
            this.NotifyPropertyChanged("Options");
        }

        #endregion
    }
}
