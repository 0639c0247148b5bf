namespace Talnonex.AccuMark.Data.MarkerPlotEnvironments
{
    /// <summary>
    /// Specifies the tool type used by a marker plot
    /// or a cutter.
    /// </summary>
    public enum MarkerPlotEnvironmentTool
    {
        /// <summary>
        /// Use a knife when plotting.
        /// </summary>
        Knife,

        /// <summary>
        /// Use a pen when plotting.
        /// </summary>
        Pen        
    }
}
