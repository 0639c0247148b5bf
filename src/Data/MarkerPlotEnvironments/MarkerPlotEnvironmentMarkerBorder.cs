/*
 * Marker border choices with fixed values; None is the 0 default.
 */
namespace Talnonex.AccuMark.Data.MarkerPlotEnvironments
{
    public enum MarkerPlotEnvironmentMarkerBorder
    {
        None = 0,
        Bottom = 1,
        All = 2
    }
}
