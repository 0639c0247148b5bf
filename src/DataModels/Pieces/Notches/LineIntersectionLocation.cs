/*
 * Which line intersection to use; the default, zero, means none.
 */
namespace Talnonex.AccuMark.DataModels.Pieces.Notches
{
    public enum LineIntersectionLocation
    {
        None = 0,

        FirstIntersection = 1,

        LastIntersection = 2,
    }
}
