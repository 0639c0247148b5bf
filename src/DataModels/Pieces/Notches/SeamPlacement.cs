/*
 * Notch placement on a seam; PlacePerperpendicular is a second name for value zero.
 */
namespace Talnonex.AccuMark.DataModels.Pieces.Notches
{
    public enum SeamPlacement
    {
        PlacePerpendicular = 0,
        PlacePerperpendicular = PlacePerpendicular,

        SameDistanceOnSeam = 1,

        AlongNotchAngle = 2,
    }
}
