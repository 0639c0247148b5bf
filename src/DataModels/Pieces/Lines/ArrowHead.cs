/*
 * Arrow-head styles for a line, stored as a short, from none through the up and down variants.
 */
namespace Talnonex.AccuMark.DataModels.Pieces.Lines
{
    public enum ArrowHead : short
    {
        None = 0,

        Left = 1,

        Right = 2,

        Both = 3,

        RightUp = 4,

        RightDown = 5,

        RightBoth = 6,

        LeftUp = 7,

        LeftDown = 8,

        LeftBoth = 9,

        BothUp = 10,

        BothDown = 11,
    }
}
