namespace Talnonex.AccuMark.Data.LayLimits
{
    /// <summary>
    /// Defines rotation and mirror operations.
    /// </summary>
    public enum LayLimitFlipCode
    {
        /// <summary>
        /// A piece has been oriented in a lay or marker to its
        /// original state.  No rotation or mirror operations have
        /// been applied.
        /// </summary>
        Original = 0x00,

        /// <summary>
        /// Rotate a piece 180 degrees in a clockwise fashion.
        /// This will change the appearance and orientation of
        /// the piece.
        /// </summary>
        Rotate180cw = 0x01,

        /// <summary>
        /// Mirror a piece about the x-axis.  This will change
        /// the appearance of the piece.
        /// </summary>
        FlipX = 0x02,

        /// <summary>
        /// Rotate a piece 180 degrees in a clockwise fashion and
        /// then mirror the piece about the x-axis.  This is
        /// the same as mirroring a piece about the x-axis and then
        /// rotating it 180 degrees in a counter-clockwise fashion
        /// for the purpose of cutting. This will change the
        /// appearance and orientation of the piece.
        /// </summary>
        Rotate180cwFlipX = 0x03,

        /// <summary>
        /// Rotate a piece 90 degrees in a counter-clockwise fashion and
        /// then mirror the piece about the x-axis.  This is the same
        /// as mirroring a piece about the x-axis and then rotating it
        /// 90 degrees in a clockwise fashion for the purpose of
        /// cutting. This will change the appearance and orientation of
        /// the piece.
        /// </summary>
        Rotate90ccwFlipX = 0x04,

        /// <summary>
        /// Rotate a piece 90 degrees in a counter-clockwise fashion.
        /// This will change the appearance and orientation of the piece.
        /// </summary>
        Rotate90ccw = 0x05,

        /// <summary>
        /// Rotate a piece 90 degrees in a clockwise fashion. This will
        /// change the appearance and the orientation of the piece.
        /// </summary>
        Rotate90cw = 0x06,

        /// <summary>
        /// Rotate a piece 90 degrees in a clockwise fashion and then
        /// mirror the piece about the x-axis.  This is the same as mirroring
        /// a piece about the x-axis and then rotating it 90 degrees in a
        /// counter-clockwise direction for the purpose of cutting. This will
        /// change the appearance and orientation of the piece.
        /// </summary>
        Rotate90cwFlipX = 0x07,

        /// <summary>
        /// Rotate a piece 45 degrees in a counter-clockwise fashion and
        /// then mirror the piece about the x-axis.  This rotation has
        /// no equivalent for cutting.  It will therefore change the
        /// appearance but not the orientation of the piece.
        /// </summary>
        Rotate45ccwFlipX = 0x08,

        /// <summary>
        /// Rotate a piece 45 degrees in a counter-clockwise fashion.
        /// This will change the appearance and orientation of the piece.
        /// </summary>
        Rotate45ccw = 0x09,

        /// <summary>
        /// Rotate a piece 45 degrees in a clockwise fashion.  This will
        /// change the appearance and orientation of the piece.
        /// </summary>
        Rotate45cw = 0x0a,

        /// <summary>
        /// Rotate a piece 45 degrees in a clockwise fashion and then mirror
        /// the piece about the x-axis.  This is the same as mirroring a piece
        /// about the x-axis and then rotating it 45 degrees in a counter-clockwise
        /// fashion for the purpose of cutting. This will change the appearance and
        /// orientation of the piece.
        /// </summary>
        Rotate45cwFlipX = 0x0b,
    }
}
