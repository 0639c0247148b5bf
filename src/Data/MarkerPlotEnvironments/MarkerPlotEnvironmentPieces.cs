namespace Talnonex.AccuMark.Data.MarkerPlotEnvironments
{
    /// <summary>
    /// Specifies whether to plot all pieces or only the first piece of 
    /// each model type in a marker.
    /// </summary>
    public enum MarkerPlotEnvironmentPieces
    {
        /// <summary>
        /// Plot all instances of each piece.
        /// </summary>
        All,

        /// <summary>
        /// Plot the first instance of each model type in a marker.
        /// </summary>
        First,

        /// <summary>
        /// Optimize the plotting of all instances of each piece when
        /// only a small portion of the marker is being plotted.
        /// </summary>
        Window,

        /// <summary>
        /// Plot only fabric blocks.
        /// </summary>
        Blocks    
    }
}
