/*
 * Notch kinds, from simple and distance-based through dart, pleat and vector; zero is Unknown.
 */
namespace Talnonex.AccuMark.DataModels.Pieces.Notches
{
    public enum NotchClass
    {
        Unknown = 0,

        Simple = 1,

        Distance = 2,

        Percentage = 3,

        Intersection = 4,

        Corner = 5,

        Dart = 6,

        Pleat = 7,

        Vector = 8,
    }
}
