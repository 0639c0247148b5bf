/*
 * Defines one rule of a matching: a number, comment and target, a plaid and a stripe axis, and a
 * list of points. The rule listens to both axes and to the point list and re-raises any change
 * inside them under the name of the property that holds it. For example, a change to Stripe's
 * Repeat reaches listeners of the rule as "Stripe", and the inner property name is dropped. The
 * axes and the point list are created on first read.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Talnonex.AccuMark.Data.Matchings {

    /// <summary>
    /// Represents a pattern rule in a matching.
    /// </summary>
    [Serializable]
    [XmlRoot()]
    public class MatchingRule : PropertyChangedNotifier {

        private short m_Number;
        private string m_Comment = string.Empty;
        /// <summary>
        /// A new rule targets fabric. The number is 0, the comment is empty, and the axes and
        /// points stay null until first read.
        /// </summary>
        private MatchingRuleTargetType m_Target = MatchingRuleTargetType.Fabric;
        private MatchingRulePointCollection m_Points;
        private MatchingRuleAxis m_Plaid;
        private MatchingRuleAxis m_Stripe;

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
        /// Gets or sets the comment.
        /// </summary>
        /// <value>The comment.</value>
        [XmlAttribute()]
        public string Comment {
            get { return m_Comment; }
            set {
                // When AreStringsDifferent reports a difference, the value is stored unchanged,
                // null included.
                if (AreStringsDifferent(value, m_Comment)) {
                    m_Comment = value;
                    NotifyPropertyChanged("Comment");
                }
            }
        }

        /// <summary>
        /// Gets or sets the target.
        /// </summary>
        /// <value>The target.</value>
        [XmlAttribute()]
        public MatchingRuleTargetType Target {
            get { return m_Target; }
            set {
                if (value != m_Target) {
                    m_Target = value;
                    NotifyPropertyChanged("Target");
                }
            }
        }

        [XmlElement()]
        public MatchingRuleAxis Plaid {
            get {
                // The first read creates and subscribes an axis with match type None and repeat 0.
                // XmlSerializer reads this getter when writing, so a rule is written with a Plaid
                // element even if Plaid was never set.
                if (m_Plaid == null) {
                    m_Plaid = new MatchingRuleAxis();
                    m_Plaid.PropertyChanged += PlaidPropertyChanged;
                }
                
                return m_Plaid;
            }
            set {
                // The handler is removed from the old axis before the swap, so an axis taken off
                // this rule stops raising "Plaid" here. Null is allowed, and the next read then
                // builds a fresh default axis.
                if (value != m_Plaid) {
                    if (m_Plaid != null) {
                        m_Plaid.PropertyChanged -= PlaidPropertyChanged;
                    }
                    m_Plaid = value;
                    if (m_Plaid != null) {
                        m_Plaid.PropertyChanged += PlaidPropertyChanged;
                    }

                    NotifyPropertyChanged("Plaid");
                }
            }
        }

        void PlaidPropertyChanged(object sender, PropertyChangedEventArgs e) {
            NotifyPropertyChanged("Plaid");
        }

        [XmlElement()]
        public MatchingRuleAxis Stripe {
            get {
                // Lazy creation works the same as for Plaid, but with its own handler, so changes
                // surface as "Stripe" rather than "Plaid".
                if (m_Stripe == null) {
                    m_Stripe = new MatchingRuleAxis();
                    m_Stripe.PropertyChanged += StripePropertyChanged;
                }

                return m_Stripe;
            }
            set {
                if (value != m_Stripe) {
                    if (m_Stripe != null) {
                        m_Stripe.PropertyChanged -= StripePropertyChanged;
                    }
                    m_Stripe = value;
                    if (m_Stripe != null) {
                        m_Stripe.PropertyChanged += StripePropertyChanged;
                    }

                    NotifyPropertyChanged("Stripe");
                }
            }
        }

        void StripePropertyChanged(object sender, PropertyChangedEventArgs e) {
            NotifyPropertyChanged("Stripe");
        }

        /// <summary>
        /// Points are written as repeated Point elements. There is no setter, so the list is filled
        /// through this getter and keeps the same subscribed instance.
        /// </summary>
        [XmlElement("Point")]
        public MatchingRulePointCollection Points {
            get {
                if (m_Points == null) {
                    m_Points = new MatchingRulePointCollection();
                    m_Points.ListChanged += PointsListChanged;
                }

                return m_Points;
            }
        }

        void PointsListChanged(object sender, ListChangedEventArgs e) {
            NotifyPropertyChanged("Points");
        }
    }
    /// <summary>
    /// Collection class for pattern rules in a matching.
    /// </summary>
    [Serializable]
    public class MatchingRuleCollection : BindingList<MatchingRule> {
    }
}
