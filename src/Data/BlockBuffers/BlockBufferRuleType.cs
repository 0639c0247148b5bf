using System;

namespace Talnonex.AccuMark.Data.BlockBuffers
{
    /// <summary>
    /// Defines the type of block buffer rule.
    /// </summary>
    public enum BlockBufferRuleType
    {
        /// <summary>
        /// A block buffer rule.
        /// </summary>
        Block,

        /// <summary>
        /// A buffer rule.
        /// </summary>
        Buffer
    }
}
