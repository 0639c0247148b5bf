namespace Talnonex.AccuMark.Data.Matchings
{
    /// <summary>
    /// Specifies the type of matching to apply within the given rule.
    /// </summary>
    public enum MatchingRuleTargetType
    {
        /// <summary>
        /// A piece is to be matched to another in front.
        /// </summary>
        Piece = 0,

        /// <summary>
        /// A piece is to be matched to the fabric column.
        /// </summary>
        Fabric = 1,
    }
}
