namespace Talnonex.AccuMark.Data.Gradings
{
    /// <summary>
    /// Specifies whether to turn smoothing on, off or inherit the setting from the
    /// system directory.
    /// </summary>
    public enum GradingRulePointSmoothing
    {
        /// <summary>
        /// Turns smoothing on.
        /// </summary>
        On = 0,

        /// <summary>
        /// Turns smoothing off.
        /// </summary>
        Off = 1,

        /// <summary>
        /// Uses the smoothing state defined in the system directory.
        /// </summary>
        System = 2
    }
}
