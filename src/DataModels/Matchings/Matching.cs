/*
 * Holds a serializable list of matching rules, which both constructors start as an empty list
 * rather than null.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Talnonex.AccuMark.DataModels.Matchings
{
    public class Matching : TalnonexData
    {
        /// <summary>
        /// Chains with Notation.Unspecified, so the same setup runs.
        /// </summary>
        public Matching()
            : this(Notation.Unspecified)
        {
        }

        public Matching(Notation preferredNotation)
        {
            // Initialize the matching rules
            Rules = new List<MatchingRule>();
        }

        /// <summary>
        /// The matching rules
        /// </summary>
        [XmlElement]
        public List<MatchingRule> Rules { get; set; }
    }
}
