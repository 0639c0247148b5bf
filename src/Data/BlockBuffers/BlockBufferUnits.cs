namespace Talnonex.AccuMark.Data.BlockBuffers
{
    /// <summary>
    /// The different measurement types.
    /// </summary>
    public enum BlockBufferUnits
    {
        /// <summary>
        /// Distance is 0, the value of a field that is never set.
        /// </summary>
        Distance,

        Percentage,

        BadPercentage
    }
}
