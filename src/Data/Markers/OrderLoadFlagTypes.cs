using System;

namespace Talnonex.AccuMark.Data.Markers
{
    /// <summary>
    /// Order load flags are used to alter the appearance and usage of 
    /// generated pieces.
    /// </summary>
    [Flags]
    public enum OrderLoadFlagTypes
    {
        /// <summary>
        /// Currently in use as a fold piece flag - do not use this bit.
        /// </summary>
        NotUsed1 = 0x1,

        /// <summary>
        /// Currently in use as a drilled order loaded piece - do not use this bit.
        /// </summary>
        NotUsed2 = 0x2,

        /// <summary>
        /// Remove from use.  Formerly part of temporary XY moves.
        /// </summary>
        NotUsed4 = 0x4,

        /// <summary>
        /// All three of the flags bitwise-OR'ed. Represents operations to rotate
        /// or flip a piece. Bits are 0x1, 0x2, 0x4
        /// </summary>
        FlipRotate90 = 0x7,

        /// <summary>
        /// Piece was rotated 45 degrees counterclockwise for fabric usage.
        /// Not exposed as an ETO element. (Bit 0x8).
        /// </summary>
        Rotate45Counterclockwise = 0x8,

        /// <summary>
        /// All four of the flags bitwise-OR'ed. Any piece with any one of these flags
        /// set is rendered in black and white or cross hatched.
        /// </summary>
        Orientation = 0xF,

        /// <summary>
        /// Add buffer to the left and right of the piece when uploading into AccuNest.
        /// </summary>
        Buffered = 0x10,

        /// <summary>
        /// Restrict the piece to only obtain a fabric position or match.
        /// </summary>
        Blocked = 0x20,

        /// <summary>
        /// Apply dynamic alterations.
        /// </summary>
        DynamicAlteration = 0x40,

        /// <summary>
        /// In production, will add the front of piece side to fabric even if rule table indicates
        /// foldable. In graphical piece editor, indicates to completely split this piece from
        /// another piece that may be sharing a common edge.
        /// </summary>
        Foldable = 0x80,

        /// <summary>
        /// In production, if this flag is set all pieces in the marker will have it.
        /// </summary>
        Added = 0x100,

        /// <summary>
        /// Facing is ignored when order driven.
        /// </summary>
        FacingLine = 0x200,

        /// <summary>
        /// In production, if this flag is set all pieces in the marker that are also foldable will have it.
        /// </summary>
        FoldAdded = 0x400
    }
}
