using System;

namespace Talnonex.AccuMark.Data.Markers
{
    /// <summary>
    /// The "CartoonFlag" container which contains the forward more information
    /// about the data object.  
    /// </summary>
    [Flags]
    public enum CartoonFlagTypes
    {
        /// <summary>
        /// Set if the piece is flipped.
        /// </summary>
        Flip = 0x1,

        /// <summary>
        /// Set if the piece is rotated 90 degrees.
        /// </summary>
        Rotate90 = 0x2,

        /// <summary>
        /// Unused.
        /// </summary>
        Unused = 0x4, 

        /// <summary>
        /// Set if the piece is either flipped or rotated.
        /// </summary>
        FlipRotate90 = 0x7,

        /// <summary>
        /// Set if the piece is rotated 45 degrees clock wise.
        /// </summary>
        Rotate45Clockwise = 0x8,

        /// <summary>
        /// Set if the piece is rotated 90, 45, or flipped.
        /// </summary>
        Orientation = 0xF,

        /// <summary>
        /// Set if the piece is blocked in the marker.
        /// (Not actually set by ACCUMARK.  Set on a piecelist to indicate that
        /// marker making must place it in a non-optional position).
        /// </summary>
        Blocked = 0x10,

        /// <summary>
        /// Set if the piece has already been laid in the marker.
        /// </summary>
        Placed = 0x20,

        /// <summary>
        /// Set if the piece is influenced by the major shift conditions.
        /// </summary>
        Major = 0x40,


        /// <summary>
        /// The piece is flipped about the x-direction.
        /// </summary>
        FlippedX = 0x80,

        /// <summary>
        /// The piece is flipped about the y-direction.
        /// </summary>
        FlippedY = 0x100,

        /// <summary>
        /// Bit 128 and Bit 256 are only for marker making. It is the combination of
        /// these flags which dictates how the piece will be flipped and how it will
        /// rotate when being marker made.
        /// </summary>
        RightPiece = 0x180,

        /// <summary>
        /// The piece is hidden from view in both the geometry and cut operations.
        /// </summary>
        Visible = 0x200,

        /// <summary>
        /// The piece is a cutout - added in manual marker making.
        /// </summary>
        Cutout = 0x400,

        /// <summary>
        /// The piece has been pieced - added in manual marker making.
        /// </summary>
        Pieced = 0x800,

        /// <summary>
        /// The piece is folded.
        /// </summary>
        Folded = 0x1000,

        /// <summary>
        /// Indictates that a piece is first and last in a bundle.
        /// </summary>
        AlternateDirection = 0x2000,

        /// <summary>
        /// Indicates the piece requires a buffer.
        /// </summary>
        Buffered = 0x4000,

        /// <summary>
        /// Indicates to the graphical piece editor that the piece is considered small.
        /// </summary>
        SmallPiece = 0x8000,

        /// <summary>
        /// Indicates to ACCUMARK that the piece is culled in the marker. When having
        /// fold pieces in the marker, need to set this flag to make sure that it doesn't
        /// overlap in the fold position due to the style line rotation.
        /// </summary>
        ForceGenerate = 0x10000,
    }
}
