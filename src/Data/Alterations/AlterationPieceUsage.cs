namespace Talnonex.AccuMark.Data.Alterations
{
    /// <summary>
    /// Specifies the type of piece the previous pieces must exist in
    /// order for the alteration to take effect.
    /// </summary>
    public enum AlterationPieceUsage
    {
        /// <summary>
        /// The alteration will only take place in left hand pieces.
        /// </summary>
        Left = 0,

        /// <summary>
        /// The alteration will only take place in right hand pieces.
        /// </summary>
        Right = 1,

        /// <summary>
        /// The alteration will take place no matter what type of piece
        /// the alteration point is located in.
        /// </summary>
        Both = 2
    }
}
