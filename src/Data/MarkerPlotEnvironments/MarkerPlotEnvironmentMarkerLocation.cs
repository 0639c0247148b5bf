/*
 * Marker location choices, fixed at 0 to 14; None is the 0 default, and each other value pairs a
 * position with In or Out.
 */
namespace Talnonex.AccuMark.Data.MarkerPlotEnvironments
{
    public enum MarkerPlotEnvironmentMarkerLocation
    {
        None = 0,
        BottomLeftIn = 1,
        BottomLeftOut = 2,
        BottomRightIn = 3,
        BottomRightOut = 4,
        TopLeftIn = 5,
        TopLeftOut = 6,
        TopRightIn = 7,
        TopRightOut = 8,
        EndLeftIn = 9,
        EndLeftOut = 10,
        EndRightIn = 11,
        EndRightOut = 12,
        BothEndIn = 13,
        BothEndOut = 14
    }
}
