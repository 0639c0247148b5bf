using System;

namespace Talnonex.AccuMark.Data.Markers
{
    /// <summary>
    /// Specifies the extended cartoon flags.
    /// </summary>
    [Flags]
    public enum CartoonFlagExtendedTypes
    {
        /// <summary>
        /// Indicates to the graphical piece editor that the piece represents an add piece.
        /// </summary>
        AddPiece = 0x000001,

        /// <summary>
        /// Indicates to the graphical piece editor that the piece represents an add bundle.
        /// </summary>
        AddBundle = 0x000002,

        /// <summary>
        /// Used for a fused group to be shown in the graphical piece editor. Out of date and
        /// no longer valid.
        /// </summary>
        FuseGroup = 0x000004,

        /// <summary>
        /// Used for a marry group to be shown in the graphical piece editor. Out of date and no
        /// longer valid.
        /// </summary>
        MarryGroup = 0x000008,

        /// <summary>
        /// Used for pieces that were drawn in the piece editor.
        /// </summary>
        DrawnPiece = 0x000010,

        /// <summary>
        /// Used for a scoop group to be shown in the graphical piece editor.
        /// </summary>
        ScoopGroup = 0x000020,

        /// <summary>
        /// Used for a match override to be shown in the graphical piece editor.
        /// </summary>
        MatchOverride = 0x000040,

        /// <summary>
        /// Means to check the overlaps on all grading sizes.
        /// </summary>
        OverlapPiece = 0x000080,

        /// <summary>
        /// Means to check the overlaps on the sample grading size.
        /// </summary>
        StaticPiece = 0x000100,

        /// <summary>
        /// Identifies a flaw.
        /// </summary>
        FlawPiece = 0x000200,

        /// <summary>
        /// Indicates to the graphical piece editor to hide all points in the piece.
        /// </summary>
        HidePiece = 0x000400,

        /// <summary>
        /// Indicates to the graphical piece editor that the piece is a line.
        /// </summary>
        LinePiece = 0x000800,

        /// <summary>
        /// Indicates that this piece can actually get placed in the marker.
        /// </summary>
        PlaceCapablePiece = 0x001000,

        /// <summary>
        /// The DXF import function uses this flag to know that the current
        /// input entity is a block (or block insert element) and not a piece.
        /// </summary>
        BlockPiece = 0x002000,

        /// <summary>
        /// Indicates that this model type has a corresponding piece somewhere in the marker.
        /// </summary>
        UsedPiece = 0x004000,
    }
}
