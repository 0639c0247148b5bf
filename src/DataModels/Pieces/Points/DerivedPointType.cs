/*
 * Names the kinds of derived point; each has an explicit value from 0 to 8, so reordering members
 * keeps the numbers stable.
 */
namespace Talnonex.AccuMark.DataModels.Pieces.Points
{
    public enum DerivedPointType
    {
        AccuMark = 0,

        Distance = 1,

        Intersection = 2,

        Normal = 3,

        Percentage = 4,

        Slider = 5,

        Transformed = 6,

        TransformedCurve = 7,

        Vector = 8,
    }
}
