/*
 * Describes one entry of a lay limit: a piece category, flip code, block buffer rule, two tilt
 * limits, units and an options object, all mapped to XML. Setters notify only on a real change,
 * and the entry subscribes to its options so an edit inside them is raised here as "Options".
 */
using System;
using System.ComponentModel;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using System.Xml.Serialization;

namespace Talnonex.AccuMark.Data.LayLimits {

    [Serializable]
    public class LayLimitEntry : PropertyChangedNotifier {
        private string m_Category = string.Empty;
        private LayLimitFlipCode m_FlipCode;
        private short m_BlockBufferRule;
        private double m_CWTilt;
        private double m_CCWTilt;
        private LayLimitUnits m_Units;
        private LayLimitOptions m_Options;

        [XmlAttribute()]
        [StringLengthValidator(20)]
        public string Category {
            get { return m_Category; }
            set {
                // Null is folded into an empty string, and it notifies only when the category was
                // not already empty, so repeated null assignments stay silent.
                if (value == null) {
                    if (m_Category != string.Empty) {
                        m_Category = string.Empty;
                        NotifyPropertyChanged("Category");
                    }
                } else if (AreStringsDifferent(value, m_Category)) {
                    m_Category = value;
                    NotifyPropertyChanged("Category");
                }
            }
        }

        [XmlAttribute()]
        public LayLimitFlipCode FlipCode {
            get { return m_FlipCode; }
            set {
                if (value != m_FlipCode) {
                    m_FlipCode = value;
                    NotifyPropertyChanged("FlipCode");
                }
            }
        }

        [XmlAttribute()]
        public short BlockBufferRule {
            get { return m_BlockBufferRule; }
            set {
                if (value != m_BlockBufferRule) {
                    m_BlockBufferRule = value;
                    NotifyPropertyChanged("BlockBufferRule");
                }
            }
        }

        [XmlAttribute()]
        public LayLimitUnits Units {
            get { return m_Units; }
            set {
                if (value != m_Units) {
                    m_Units = value;
                    NotifyPropertyChanged("Units");
                }
            }
        }

        /// <summary>
        /// The XML attribute name differs from the property name, but the notification uses the
        /// property name. The check is a plain double comparison, so assigning NaN notifies every
        /// time because NaN never equals itself.
        /// </summary>
        [XmlAttribute("CWTilt")]
        public double ClockwiseTilt {
            get { return m_CWTilt; }
            set {
                if (value != m_CWTilt) {
                    m_CWTilt = value;
                    NotifyPropertyChanged("ClockwiseTilt");
                }
            }
        }

        [XmlAttribute("CCWTilt")]
        public double CounterClockwiseTilt {
            get { return m_CCWTilt; }
            set {
                if (value != m_CCWTilt) {
                    m_CCWTilt = value;
                    NotifyPropertyChanged("CounterClockwiseTilt");
                }
            }
        }

        [NotNullValidator()]
        [XmlElement()]
        public LayLimitOptions Options {
            // Never returns null: a missing options object, including one cleared through the
            // setter, is replaced by a new one that is subscribed before it is returned.
            get {
                if (m_Options == null) {
                    m_Options = new LayLimitOptions();
                    m_Options.PropertyChanged += OptionsPropertyChanged;
                }
                
                return m_Options;
            }
            set {
                // The handler moves from the old object to the new one before notifying, so a
                // discarded options object no longer raises "Options" on this entry. Null is
                // accepted and left unsubscribed.
                if (value != m_Options) {
                    if (m_Options != null) {
                        m_Options.PropertyChanged -= OptionsPropertyChanged;
                    }
                    m_Options = value;
                    if (m_Options != null) {
                        m_Options.PropertyChanged += OptionsPropertyChanged;
                    }

                    NotifyPropertyChanged("Options");
                }
            }
        }

        void OptionsPropertyChanged(object sender, PropertyChangedEventArgs e) {
            NotifyPropertyChanged("Options");
        }
    }
}
