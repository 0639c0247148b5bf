namespace Talnonex.AccuMark.Data.LayRuleSearches
{
    /// <summary>
    /// Specifies whether the net marker use area should take into
    /// account pluses or minuses.
    /// </summary>
    public enum LayRuleSearchAreaSign
    {
        /// <summary>
        /// Use pluses and minuses in the clip.
        /// </summary>
        PlusOrMinus,

        /// <summary>
        /// Use pluses only.
        /// </summary>
        Plus,

        /// <summary>
        /// Use minuses only.
        /// </summary>
        Minus
    }
}
