/*
 * Page layout for a plot: rotation, separation between plots and X/Y scale, each defaulting to
 * zero.
 */
namespace Talnonex.AccuMark.DataModels.MarkerPlotParameters
{
    public class MarkerPlotParameterPageSetup
    {
        public double Rotation { get; set; }

        public double PlotSeparation { get; set; }

        public double ScaleX { get; set; }

        public double ScaleY { get; set; }
    }
}
