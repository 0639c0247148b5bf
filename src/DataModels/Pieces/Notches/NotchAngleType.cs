/*
 * Ways to set a notch's angle; zero, the default, is Perpendicular.
 */
namespace Talnonex.AccuMark.DataModels.Pieces.Notches
{
    public enum NotchAngleType
    {
        Perpendicular = 0,

        AngleNotch = 1,

        TowardsPoint = 2,

        TowardsLine = 3,

        AngleDegrees = 4,

        AngleAbsoluteDegrees = 5,
    }
}
