using System.Xml.Serialization;

namespace Talnonex.AccuMark.DataModels.Matchings
{
    /// <summary>
    /// The rule's order is held in Id.
    /// </summary>
    public class MatchingRule : ITalnonexDataOrderedElement
    {
        public MatchingRule()
        {
            // Id starts at -1, which is not a valid position. This keeps a rule that has no order
            // yet apart from the first rule, whose Id is 0.
            Id = -1;
            // Both piece locations and both axes are created here, so none of the nested elements
            // is null after construction.
            FirstPiece = new MatchingRuleLocation();
            SecondPiece = new MatchingRuleLocation();
            Plaid = new MatchingRuleAxis();
            Stripe = new MatchingRuleAxis();
        }

        /// <summary>
        /// The ID (order) of the matching rule
        /// </summary>
        [XmlAttribute]
        public int Id { get; set; }

        /// <summary>
        /// A comment for the matching rule
        /// </summary>
        [XmlAttribute]
        public string Comment { get; set; }

        /// <summary>
        /// The matching rule type (style / color, size, or no match)
        /// </summary>
        [XmlAttribute]
        public MatchingRuleMatchType MatchType { get; set; }

        /// <summary>
        /// The matching rule locations for the first piece
        /// </summary>
        [XmlElement]
        public MatchingRuleLocation FirstPiece { get; set; }

        /// <summary>
        /// The matching rule locations for the second piece
        /// </summary>
        [XmlElement]
        public MatchingRuleLocation SecondPiece { get; set; }

        /// <summary>
        /// The plaid-axis matching rule information
        /// </summary>
        [XmlElement]
        public MatchingRuleAxis Plaid { get; set; }

        /// <summary>
        /// The stripe-axis matching rule information
        /// </summary>
        [XmlElement]
        public MatchingRuleAxis Stripe { get; set; }
    }
}
