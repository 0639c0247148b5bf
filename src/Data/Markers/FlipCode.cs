using System.Xml.Serialization;

namespace Talnonex.AccuMark.Data.Markers
{
    /// <summary>
    /// Represents the flip code attribute of a piece. Values left to right indicate
    /// the rotation and flip that have been applied to the piece. In addition,
    /// an Unknown value is included so that invalid values are not silently corrected to Original.
    /// </summary>
    public enum FlipCode
    {
        /// <summary>
        /// Used to indicate parsing errors so that invalid values are not silently corrected to an Orignal value.
        /// </summary>
        Unknown,

        /// <summary>
        /// Defines the orientation before any rotation or flipping operations have been applied.
        /// </summary>
        Original,

        /// <summary>
        /// Applies a 180 degree rotation clockwise.
        /// </summary>
        Rotate180Clockwise,

        /// <summary>
        /// Axis is x-axis.
        /// </summary>
        FlipAboutX,

        /// <summary>
        /// Applies a 180 degree rotation clockwise and flips about the X axis.
        /// </summary>
        Rotate180ClockwiseFlipAboutX,

        /// <summary>
        /// Applies a 90 degree rotation counterclockwise and flips on the X axis.
        /// </summary>
        Rotate90CounterclockwiseFlipAboutX,

        /// <summary>
        /// Applies a 90 degree rotation counterclockwise.
        /// </summary>
        Rotate90Counterclockwise,

        /// <summary>
        /// Applies a 90 degree rotation clockwise.
        /// </summary>
        Rotate90Clockwise,

        /// <summary>
        /// Applies a 90 degree rotation clockwise and flips about the x axis.
        /// </summary>
        Rotate90ClockwiseFlipAboutX,

        /// <summary>
        /// Applies a 45 degree rotation counterclockwise and flips about the x axis.
        /// </summary>
        Rotate45CounterclockwiseFlipAboutX,

        /// <summary>
        /// Applies a 45 degree rotation counterclockwise.
        /// </summary>
        Rotate45Counterclockwise,

        /// <summary>
        /// Applies a 45 degree rotation clockwise.
        /// </summary>
        Rotate45Clockwise,

        /// <summary>
        /// Applies a 45 degree rotation clockwise and flips about the x axis.
        /// </summary>
        Rotate45ClockwiseFlipAboutX,
    }
}
