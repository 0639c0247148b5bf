namespace Talnonex.AccuMark.Data.LayRuleSearches
{
    /// <summary>
    /// Specifies the utilization being used by a lay search.
    /// </summary>
    public enum LayRuleSearchAcceptableUtilization
    {
        /// <summary>
        /// Best utilization.
        /// </summary>
        Best,

        /// <summary>
        /// At least acceptable utilization.
        /// </summary>
        Acceptable
    }
}
