/*
 * Splice settings for a plot: minimum and maximum length, margin, separation, splice location and
 * an annotate flag.
 */
namespace Talnonex.AccuMark.DataModels.MarkerPlotParameters
{
    public class MarkerPlotParameterSplice
    {
        public double MinimumLength { get; set; }

        public double MaximumLength { get; set; }

        public double Margin { get; set; }

        public double Separation { get; set; }

        public MarkerPlotParameterSpliceLocation Location { get; set; }

        public bool Annotate { get; set; }
    }
}
