using System;
using System.ComponentModel;

namespace Talnonex.AccuMark.Data.Matchings {

    /// <summary>
    /// Collection class for points in a pattern rule.
    /// </summary>
    [Serializable]
    public class MatchingRulePointCollection : BindingList<MatchingRulePoint> {
    }
}
