using System.Xml.Serialization;

namespace Talnonex.AccuMark.DataModels.Matchings
{
    public class MatchingRuleAxis
    {
        /// <summary>
        /// Offset is created even when Type is not an offset match, so it is never null.
        /// </summary>
        public MatchingRuleAxis()
        {
            Offset = new MatchingRuleAxisOffset();
        }

        /// <summary>
        /// The axis-based match type of the matching rule
        /// </summary>
        [XmlAttribute]
        public MatchingRuleAxisMatchType Type { get; set; }

        /// <summary>
        /// The axis-based offset for an Offset match type
        /// </summary>
        [XmlElement]
        public MatchingRuleAxisOffset Offset { get; set; }
    }
}
