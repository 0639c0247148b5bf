/*
 * Holds a matching record: two free-text comments and a list of rules, serialized as attributes
 * and a flat run of Rule elements. The record subscribes to its rule list and re-raises every list
 * change as "Rules".
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Talnonex.AccuMark.Data.Matchings {

    [Serializable]
    [XmlRoot()]
    public class Matching : AccuMarkData  {
        private string m_Comment1 = string.Empty;
        private string m_Comment2 = string.Empty;
        private MatchingRuleCollection m_Rules;

        /// <summary>
        /// Gets or sets the comment1.
        /// </summary>
        /// <value>The comment1.</value>
        [XmlAttribute()]
        public string Comment1 {
            get { return m_Comment1; }
            set {
                // Unlike the lay limit comments, null is not replaced with an empty string. When
                // AreStringsDifferent reports a change, the value is stored exactly as given.
                if (AreStringsDifferent(value, m_Comment1)) {
                    m_Comment1 = value;
                    NotifyPropertyChanged("Comment1");
                }
            }
        }

        /// <summary>
        /// Gets or sets the comment2.
        /// </summary>
        /// <value>The comment2.</value>
        [XmlAttribute()]
        public string Comment2 {
            get { return m_Comment2; }
            set {
                if (AreStringsDifferent(value, m_Comment2)) {
                    m_Comment2 = value;
                    NotifyPropertyChanged("Comment2");
                }
            }
        }

        /// <summary>
        /// Each rule is written as its own Rule element directly under the matching, with no
        /// wrapping list element. The list is created on first read, so rules loaded from XML go
        /// into the subscribed instance.
        /// </summary>
        [XmlElement("Rule", typeof(MatchingRule))]
        public MatchingRuleCollection Rules {
            get {
                if (m_Rules == null) {
                    m_Rules = new MatchingRuleCollection();
                    m_Rules.ListChanged += RulesListChanged;
                }

                return m_Rules;
            }
        }

        void RulesListChanged(object sender, ListChangedEventArgs e) {
            NotifyPropertyChanged("Rules");
        }
    }
}
