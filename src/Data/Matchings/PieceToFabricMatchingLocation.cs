namespace Talnonex.AccuMark.Data.Matchings
{
    /// <summary>
    /// Specifies the location to use when matching a piece to the fabric column.
    /// </summary>
    public enum PieceToFabricMatchingLocation
    {
        /// <summary>
        /// No matching location requested.
        /// </summary>
        None = 0,

        /// <summary>
        /// Match to the bottom of the fabric column.
        /// </summary>
        Bottom = 1,

        /// <summary>
        /// Match to any plaid point within the fabric column.
        /// </summary>
        AnyPlaid = 2,

        /// <summary>
        /// Match to the top of the fabric column.
        /// </summary>
        Top = 3,

        /// <summary>
        /// Match to the center of the fabric column.
        /// </summary>
        Center = 4
    }
}
