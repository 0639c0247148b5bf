/*
 * Two piece location choices; Center is 0 and so the default.
 */
namespace Talnonex.AccuMark.Data.MarkerPlotEnvironments
{
    public enum MarkerPlotEnvironmentPieceLocation
    {
        Center = 0,
        Grain = 1
    }
}
