/*
 * Describes one matching axis: a repeat count, a match type that starts at None, and an offset
 * object created along with the axis. Each property raises a notification under its own name when
 * its value changes.
 */
using System;
using System.Xml.Serialization;

namespace Talnonex.AccuMark.Data.Matchings {

    [Serializable]
    [XmlRoot()]
    public class MatchingRuleAxis : PropertyChangedNotifier {
        private short m_Repeat;
        private MatchingRuleMatchType m_Type = MatchingRuleMatchType.None;
        /// <summary>
        /// The offset is created eagerly, and its own PropertyChanged is not subscribed. Changing
        /// Amount or Units inside it does not raise "Offset"; only assigning a different offset
        /// object does.
        /// </summary>
        private MatchingRuleOffset m_Offset = new MatchingRuleOffset();

        /// <summary>
        /// Gets or sets the repeat.
        /// </summary>
        /// <value>The repeat.</value>
        [XmlAttribute()]
        public short Repeat {
            get { return m_Repeat; }
            set {
                if (value != m_Repeat) {
                    m_Repeat = value;
                    NotifyPropertyChanged("Repeat");
                }
            }
        }

        /// <summary>
        /// Gets or sets the type.
        /// </summary>
        /// <value>The type.</value>
        [XmlAttribute()]
        public MatchingRuleMatchType Type {
            get { return m_Type; }
            set {
                if (value!=m_Type) {
                    m_Type = value;
                    NotifyPropertyChanged("Type");
                }
            }
        }

        /// <summary>
        /// Gets or sets the offset.
        /// </summary>
        /// <value>The offset.</value>
        [XmlElement()]
        public MatchingRuleOffset Offset {
            get { return m_Offset; }
            set {
                if (value != m_Offset) {
                    m_Offset = value;
                    NotifyPropertyChanged("Offset");
                }
            }
        }
    }
}
