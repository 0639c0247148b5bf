namespace Talnonex.AccuMark.Data
{
    /// <summary>
    /// Specifies the type of point list.
    /// </summary>
    public enum PlotPointListType
    {
        /// <summary>
        /// Perimeter.
        /// </summary>
        Perimeter,

        /// <summary>
        /// Base.
        /// </summary>
        Base,

        /// <summary>
        /// Break.
        /// </summary>
        Break,

        /// <summary>
        /// Intermediate
        /// </summary>
        Intermediate,

        /// <summary>
        /// NoPlot.
        /// </summary>
        NoPlot,

        /// <summary>
        /// NoSymbol.
        /// </summary>
        NoSymbol
    }
}
