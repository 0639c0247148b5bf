namespace Talnonex.AccuMark.Data.Gradings
{
    /// <summary>
    /// Specifies the block/buffer rule to use at the point if one 
    /// exists.
    /// </summary>
    public enum GradingRulePointSegmentBlockBuffer
    {
        /// <summary>
        /// Start block/buffer.
        /// </summary>
        Start = 0,

        /// <summary>
        /// End block/buffer.
        /// </summary>
        End = 1,

        /// <summary>
        /// No block/buffer.
        /// </summary>
        None = 2
    }
}
