using System.Xml.Serialization;

namespace Talnonex.AccuMark.DataModels.Matchings
{
    /// <summary>
    /// Amount is read in the given Units. With no constructor, Amount starts at 0.0 and Units at
    /// its enum default.
    /// </summary>
    public class MatchingRuleAxisOffset
    {
        /// <summary>
        /// The amount of the offset
        /// </summary>
        [XmlAttribute]
        public double Amount { get; set; }

        /// <summary>
        /// The offset units
        /// </summary>
        [XmlElement]
        public AmountUnits Units { get; set; }
    }
}
