/*
 * Line plot styles; NoPlot is -1, so the default is PlotNoPlot.
 */
namespace Talnonex.AccuMark.Data
{
    public enum LineType
    {
        NoPlot = -1,
        PlotNoPlot = 0,
        PlotSolid = 1,
        PlotDashed = 2,
        PlotDotted3 = 3
    }
}
