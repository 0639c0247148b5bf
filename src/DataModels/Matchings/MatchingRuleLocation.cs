using System.Xml.Serialization;

namespace Talnonex.AccuMark.DataModels.Matchings
{
    /// <summary>
    /// Both fields are optional. Category stays null and Point stays 0 when they are not set.
    /// </summary>
    public class MatchingRuleLocation
    {
        /// <summary>
        /// An optional name of a category
        /// </summary>
        [XmlAttribute]
        public string Category { get; set; }

        /// <summary>
        /// An optional point
        /// </summary>
        [XmlAttribute]
        public int Point { get; set; }
    }
}
