namespace Talnonex.AccuMark.Data.Matchings
{
    /// <summary>
    /// Specifies the type of operation a matching rule is attempting to perform.
    /// </summary>
    public enum MatchingRuleMatchType
    {
        /// <summary>
        /// Match the pieces relative to some reference point.
        /// </summary>
        Relative = 0,

        /// <summary>
        /// No matching is to take place. The target item is to be considered
        /// out of the fabric.
        /// </summary>
        None = 1,

        /// <summary>
        /// Match identically in a vertical fashion.
        /// </summary>
        Same = 2,

        /// <summary>
        /// Match pieces identically in a symmetric fashion. Pieces will be
        /// matched as close to each other as possible on the first pass and
        /// if that matching is not good enough a symmetric centering pass
        /// will be applied as well.
        /// </summary>
        Symmetric = 3,

        /// <summary>
        /// Match pieces identically in a symmetric fashion. Pieces are centered
        /// on the center of the fabric column and the pair of pieces cannot
        /// be split.
        /// </summary>
        SymmetricCentering = 4
    }
}
