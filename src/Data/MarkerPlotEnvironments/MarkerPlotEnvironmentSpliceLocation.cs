/*
 * Splice location choices, fixed at 0 to 5; None is the default.
 */
namespace Talnonex.AccuMark.Data.MarkerPlotEnvironments
{
    public enum MarkerPlotEnvironmentSpliceLocation
    {
        None = 0,
        BottomIn = 1,
        BottomOut = 2,
        TopIn = 3,
        TopOut = 4,
        Inside = 5
    }
}
