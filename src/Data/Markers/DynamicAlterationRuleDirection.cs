namespace Talnonex.AccuMark.Data.Markers
{
    /// <summary>
    /// Specifies the pieces to which a dynamic alteration is to be applied.
    /// </summary>
    public enum DynamicAlterationRuleDirection
    {
        /// <summary>
        /// Direction has not been specified. Internal use only.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Apply the rule to left pieces only.
        /// </summary>
        Left = 1,

        /// <summary>
        /// Apply the rule to right pieces only.
        /// </summary>
        Right = 2,

        /// <summary>
        /// Apply the rule to both right and left pieces.
        /// </summary>
        Both = 3
    }
}
