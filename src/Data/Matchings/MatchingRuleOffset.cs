/*
 * Holds an offset as an amount and a unit type, serialized as two attributes. Each property
 * notifies when its value changes.
 */
using System;
using System.Xml.Serialization;

namespace Talnonex.AccuMark.Data.Matchings {

    [Serializable]
    [XmlRoot()]
    public class MatchingRuleOffset : PropertyChangedNotifier {

        private double m_Amount;
        private MatchingRuleUnitType m_Units;

        /// <summary>
        /// Gets or sets the amount.
        /// </summary>
        /// <value>The amount.</value>
        [XmlAttribute()]
        public double Amount {
            get { return m_Amount; }
            set {
                // A plain double comparison decides. NaN never equals itself, so assigning NaN
                // notifies every time, while 0.0 and -0.0 count as equal and stay silent.
                if (value!=m_Amount) {
                    m_Amount = value;
                    NotifyPropertyChanged("Amount");
                }
            }
        }

        /// <summary>
        /// Gets or sets the units.
        /// </summary>
        /// <value>The units.</value>
        [XmlAttribute()]
        public MatchingRuleUnitType Units {
            get { return m_Units; }
            set {
                if (value != m_Units) {
                    m_Units = value;
                    NotifyPropertyChanged("Units");
                }
            }
        }
    }
}
