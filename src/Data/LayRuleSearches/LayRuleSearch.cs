using System;
using System.Xml.Serialization;

namespace Talnonex.AccuMark.Data.LayRuleSearches {

    [Serializable]
    [XmlRoot()]
    public class LayRuleSearch : AccuMarkData {
        private bool m_AreaCompare;
	    private LayRuleSearchAreaSign m_AreaSign;
        private double m_AreaTolerance;
        private bool m_CopyDynamics;
        private bool m_AllowOverrides;
        private LayRuleSearchAcceptableUtilization m_AcceptableUtilization;
        private short m_MaxTries;
        private LayRuleSearchCriteria m_Criteria;

        /// <summary>
        /// Gets or sets a flag that determines whether to 
        /// perform area comparisons.
        /// </summary>
        /// <value>The area compare.</value>
        [XmlAttribute()]
        public bool AreaCompare {
            get { return m_AreaCompare; }
            set {
                if (value != m_AreaCompare) {
                    m_AreaCompare = value;
                    NotifyPropertyChanged("AreaCompare");
                }
            }
        }

        /// <summary>
        /// Gets or sets the area compare sign.
        /// </summary>
        /// <value>The area compare sign.</value>
        [XmlAttribute()]
        public LayRuleSearchAreaSign AreaSign {
            get { return m_AreaSign; }
            set {
                if (value!=m_AreaSign) {
                    m_AreaSign = value;
                    NotifyPropertyChanged("AreaSign");
                }
            }
        }

        /// <summary>
        /// Gets or sets the area compare tolerance.
        /// </summary>
        /// <value>The area tolerance.</value>
        [XmlAttribute()]
        public double AreaTolerance {
            get { return m_AreaTolerance; }
            set {
                if (value != m_AreaTolerance) {
                    m_AreaTolerance = value;
                    NotifyPropertyChanged("AreaTolerance");
                }
            }
        }

        /// <summary>
        /// Gets or sets a flag that determines whether
        /// to copy the dynamics of the original marker.
        /// </summary>
        /// <value>The copy dynamics.</value>
        [XmlAttribute()]
        public bool CopyDynamics {
            get { return m_CopyDynamics; }
            set {
                if (value != m_CopyDynamics) {
                    m_CopyDynamics = value;
                    NotifyPropertyChanged("CopyDynamics");
                }
            }
        }

        /// <summary>
        /// Gets or sets a flag that determines whether
        /// to allow the user to override a search.
        /// </summary>
        /// <value>The allow to override.</value>
        [XmlAttribute()]
        public bool AllowOverrides {
            get { return m_AllowOverrides; }
            set {
                if (value != m_AllowOverrides) {
                    m_AllowOverrides = value;
                    NotifyPropertyChanged("AllowOverrides");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value that determines the acceptable yield with respect
        /// to a search.
        /// </summary>
        /// <value>The acceptable utilization.</value>
        [XmlAttribute()]
        public LayRuleSearchAcceptableUtilization AcceptableUtilization {
            get { return m_AcceptableUtilization; }
            set {
                if (value != m_AcceptableUtilization) {
                    m_AcceptableUtilization = value;
                    NotifyPropertyChanged("AcceptableUtilization");
                }
            }
        }

        /// <summary>
        /// Gets or sets the maximum number of tries to find the original utilization.
        /// </summary>
        /// <value>The max tries.</value>
        [XmlAttribute("MaxTries")]
        public short MaximumTries {
            get { return m_MaxTries; }
            set {
                if (value != m_MaxTries) {
                    m_MaxTries = value;
                    NotifyPropertyChanged("MaximumTries");
                }
            }
        }

        /// <summary>
        /// Gets the criteria.
        /// </summary>
        /// <value>The criteria.</value>
        [XmlElement()]
        public LayRuleSearchCriteria Criteria {
            get {
                if (m_Criteria == null) {
                    m_Criteria = new LayRuleSearchCriteria();
                    m_Criteria.PropertyChanged += CriteriaPropertyChanged;
                }
                
                return m_Criteria;
            }
            set {
                if (value != m_Criteria) {
                    if (m_Criteria != null) {
                        m_Criteria.PropertyChanged -= CriteriaPropertyChanged;
                    }
                    m_Criteria = value;
                    if (m_Criteria != null) {
                        m_Criteria.PropertyChanged += CriteriaPropertyChanged;
                    }

                    NotifyPropertyChanged("Criteria");
                }
            }
        }

        void CriteriaPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e) {
            NotifyPropertyChanged("Criteria");
        }
    }
}
