namespace Talnonex.AccuMark.Data.Gradings
{
    /// <summary>
    /// Specifies the type of grading to apply to a point.
    /// </summary>
    public enum GradingRulePointGrading
    {
        /// <summary>
        /// Applies an averaging point type.
        /// </summary>
        Averaging = 0,

        /// <summary>
        /// Applies a fixed next point type.
        /// </summary>
        FixedNext = 1,

        /// <summary>
        /// Applies a fixed previous point type.
        /// </summary>
        FixedPrevious = 2,

        /// <summary>
        /// Applies a normal point type.
        /// </summary>
        Normal = 3
    }
}
