namespace Talnonex.AccuMark.Data.Gradings
{
    /// <summary>
    /// Specifies whether grading should occur at a point indicated as a break.
    /// </summary>
    public enum GradingBreakFlag
    {
        /// <summary>
        /// Do not grade this point.
        /// </summary>
        NonGrading = 0,

        /// <summary>
        /// Do grade this point.
        /// </summary>
        Grading = 1
    }
}
