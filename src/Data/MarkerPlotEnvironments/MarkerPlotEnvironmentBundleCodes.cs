namespace Talnonex.AccuMark.Data.MarkerPlotEnvironments
{
    /// <summary>
    /// Specify whether to plot the bundle number as an integer (Numeric) or character (Alphanumeric).
    /// In effect after a new TypeProductionApplicationElement is output.
    /// </summary>
    public enum MarkerPlotEnvironmentBundleCodes
    {
        /// <summary>
        /// Numeric
        /// </summary>
        Numeric,

        /// <summary>
        /// Alphanumeric
        /// </summary>
        Alphanumeric
    }
}
