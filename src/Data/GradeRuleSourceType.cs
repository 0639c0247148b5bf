namespace Talnonex.AccuMark.Data
{
    /// <summary>
    /// Defines the various sources of grade rules.
    /// </summary>
    public enum GradeRuleSourceType
    {
        /// <summary>
        /// The grade rule will come from the rule table.
        /// </summary>
        RuleTable = 0,

        /// <summary>
        /// The grade rule will come from a copy piece.
        /// </summary>
        CopyPiece = 1,

        /// <summary>
        /// The grade rule will come from the digitizer.
        /// </summary>
        Digitizer = 2
    }
}
