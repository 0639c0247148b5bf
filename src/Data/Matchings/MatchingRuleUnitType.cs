namespace Talnonex.AccuMark.Data.Matchings
{
    /// <summary>
    /// Specifies the unit of measurement for the right point value.
    /// </summary>
    public enum MatchingRuleUnitType
    {
        /// <summary>
        /// A distance is to be added to the right point.
        /// </summary>
        Distance = 0,

        /// <summary>
        /// A percentage is to be added to the right point.
        /// </summary>
        Percentage = 1
    }
}
