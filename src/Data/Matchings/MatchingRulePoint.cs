/*
 * Identifies one point of a matching rule by a number and a category, both XML attributes, with a
 * change notification for each property.
 */
using System;
using System.Xml.Serialization;

namespace Talnonex.AccuMark.Data.Matchings {

    [Serializable]
    [XmlRoot()]
    public class MatchingRulePoint : PropertyChangedNotifier {
        private short m_Number;
        private string m_Category = string.Empty;

        /// <summary>
        /// Gets or sets the number.
        /// </summary>
        /// <value>The number.</value>
        [XmlAttribute()]
        public short Number {
            get { return m_Number; }
            set {
                if (value != m_Number) {
                    m_Number = value;
                    NotifyPropertyChanged("Number");
                }
            }
        }

        /// <summary>
        /// Gets or sets the category.
        /// </summary>
        /// <value>The category.</value>
        [XmlAttribute()]
        public string Category {
            get { return m_Category; }
            set {
                // The string inequality operator is used rather than AreStringsDifferent, so an
                // ordinal, case-sensitive comparison decides. Null is stored as given instead of
                // being turned into an empty string.
                if (value != m_Category) {
                    m_Category = value;
                    NotifyPropertyChanged("Category");
                }
            }
        }
    }
}
