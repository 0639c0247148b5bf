/*
 * Corner notch placement modes; zero, the enum's default value, disables placement.
 */
namespace Talnonex.AccuMark.DataModels.Pieces.Notches
{
    public enum CornerNotchLocation
    {
        Disabled = 0,

        Extension = 1,

        Orthogonal = 2,
    }
}
