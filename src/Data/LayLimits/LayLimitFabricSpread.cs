namespace Talnonex.AccuMark.Data.LayLimits
{
    /// <summary>
    /// Defines the method material is spread in a lay or cut.
    /// </summary>
    public enum LayLimitFabricSpread
    {
        /// <summary>
        /// The fabric was spread one ply at a time (which might be for
        /// any of the Spreading-Lay-Rule methods above). The layer...command
        /// may still be used to indicate which orientation was being laid.
        /// </summary>
        SinglePly,

        /// <summary>
        /// Layer...command should be used to alternate the orientation of
        /// the pieces. The Spreading-Layer-Rule method of FTOF should
        /// be provided, along with the appropriate Number-of-Plies.
        /// </summary>
        FaceToFace,

        /// <summary>
        /// Layer...command should be used to alternate the orientation
        /// of the pieces. The Spreading-Layer-Rule method of Book Fold
        /// should be provided, along with the appropriate Number-of-Plies.
        /// </summary>
        BookFold,

        /// <summary>
        /// The fabric was laid in tubular form. The available
        /// Spreading-Lay-Rule methods associated with Tubular layers are:
        /// Notch, Notched Open, Pivoted, and Straight.
        /// </summary>
        Tubular   
    }
}
