/*
 * Names point kinds with implicit values from 0; Grade is the default, and reordering members
 * changes the numbers.
 */
namespace Talnonex.AccuMark.DataModels.Pieces.Points
{
    public enum PointType
    {
        Grade,

        NonGrade,

        Closure,

        SmoothPoint,

        FoldGrade,

        FoldNonGrade,

        Mark,
    }
}
