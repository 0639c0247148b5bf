using System;
using System.Xml.Serialization;

namespace Talnonex.AccuMark.Data.LayRuleSearches {

    [Serializable]
    [XmlRoot()]
    public class LayRuleSearchCriteria : PropertyChangedNotifier {
        private bool m_MarkerName;
        private bool m_Description;
        private bool m_OrderNumber;
        private bool m_Width;
        private bool m_LayLimits;
        private bool m_BlockBuffer;
        private bool m_Matching;
        private bool m_NumberOfModels;
        private bool m_ModelNames;
        private bool m_Alteration;
        private bool m_ActualSizes;
        private bool m_ModelOptions;

        /// <summary>
        /// Gets or sets a flag that determines whether to use marker name
        /// in your search.
        /// </summary>
        /// <value>The name of the marker.</value>
        [XmlAttribute()]
        public bool MarkerName {
            get { return m_MarkerName; }
            set {
                if (value != m_MarkerName) {
                    m_MarkerName = value;
                    NotifyPropertyChanged("MarkerName");
                }
            }
        }

        /// <summary>
        /// Gets or sets a flag that determines whether to use description
        /// in your search.
        /// </summary>
        /// <value>The description.</value>
        [XmlAttribute()]
        public bool Description {
            get { return m_Description; }
            set {
                if (value != m_Description) {
                    m_Description = value;
                    NotifyPropertyChanged("Description");
                }
            }
        }

        /// <summary>
        /// Gets or sets a flag that determines whether to use order number
        /// in your search
        /// </summary>
        /// <value>The order number.</value>
        [XmlAttribute()]
        public bool OrderNumber {
            get { return m_OrderNumber; }
            set {
                if (value != m_OrderNumber) {
                    m_OrderNumber = value;
                    NotifyPropertyChanged("OrderNumber");
                }
            }
        }

        /// <summary>
        /// Gets or sets a flag that determines whether to use the width in your search.
        /// </summary>
        /// <value>The width.</value>
        [XmlAttribute()]
        public bool Width {
            get { return m_Width; }
            set {
                if (value != m_Width) {
                    m_Width = value;
                    NotifyPropertyChanged("Width");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value that determines whether to use the lay limits in your search.
        /// </summary>
        /// <value>The lay limits.</value>
        [XmlAttribute()]
        public bool LayLimits {
            get { return m_LayLimits; }
            set {
                if (value != m_LayLimits) {
                    m_LayLimits = value;
                    NotifyPropertyChanged("LayLimits");
                }
            }
        }

        /// <summary>
        /// Gets or sets a flag that determines whether to use the block buffer in your search.
        /// </summary>
        /// <value>The block buffer.</value>
        [XmlAttribute()]
        public bool BlockBuffer {
            get { return m_BlockBuffer; }
            set {
                if (value != m_BlockBuffer) {
                    m_BlockBuffer = value;
                    NotifyPropertyChanged("BlockBuffer");
                }
            }
        }

        /// <summary>
        /// Gets or sets a flag that determines whether to use the matching in your search.
        /// </summary>
        /// <value>The matching.</value>
        [XmlAttribute()]
        public bool Matching {
            get { return m_Matching; }
            set {
                if (value != m_Matching) {
                    m_Matching = value;
                    NotifyPropertyChanged("Matching");
                }
            }
        }

        /// <summary>
        /// Gets or sets a flag that determines whether to use the numberof modles in your search.
        /// </summary>
        /// <value>The number of models.</value>
        [XmlAttribute()]
        public bool NumberOfModels {
            get { return m_NumberOfModels; }
            set {
                if (value != m_NumberOfModels) {
                    m_NumberOfModels = value;
                    NotifyPropertyChanged("NumberOfModels");
                }
            }
        }

        /// <summary>
        /// Gets or sets a flag that determines whether to use model names in your search.
        /// </summary>
        /// <value>The model names.</value>
        [XmlAttribute()]
        public bool ModelNames {
            get { return m_ModelNames; }
            set {
                if (value != m_ModelNames) {
                    m_ModelNames = value;
                    NotifyPropertyChanged("ModelNames");
                }
            }
        }

        /// <summary>
        /// Gets a flag that determines whether to use the alteration to your search.
        /// </summary>
        /// <value>The alteration.</value>
        [XmlAttribute()]
        public bool Alteration {
            get { return m_Alteration; }
            set {
                if (value != m_Alteration) {
                    m_Alteration = value;
                    NotifyPropertyChanged("Alteration");
                }
            }
        }

        /// <summary>
        /// Gets or sets a flag that determies whether to use the actual sizes in your search.
        /// </summary>
        /// <value>The actual sizes.</value>
        [XmlAttribute()]
        public bool ActualSizes {
            get { return m_ActualSizes; }
            set {
                if (value!=m_ActualSizes) {
                    m_ActualSizes = value;
                    NotifyPropertyChanged("ActualSizes");
                }
            }
        }

        /// <summary>
        /// Gets or sets a flag that determines whether to use the model options in your search.
        /// </summary>
        /// <value>The model options.</value>
        [XmlAttribute()]
        public bool ModelOptions {
            get { return m_ModelOptions; }
            set {
                if (value != m_ModelOptions) {
                    m_ModelOptions = value;
                    NotifyPropertyChanged("ModelOptions");
                }
            }
        }
    }
}
