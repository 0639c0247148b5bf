/*
 * Plot options: five boolean switches for die-cut blocks, grain, arrow heads, unplaced pieces and
 * dashed half pieces, plus enum choices for the border, the pieces to plot and match marks.
 */
namespace Talnonex.AccuMark.DataModels.MarkerPlotParameters
{
    public class MarkerPlotParameterOptions
    {
        public bool DieCutBlocks { get; set; }

        public bool Grain { get; set; }

        public bool PlotArrowHeads { get; set; }

        public bool Unplaced { get; set; }

        public bool HalfPiecesDashed { get; set; }

        public MarkerPlotParameterMarkerBorder MarkerBorder { get; set; }

        public MarkerPlotParameterPlotPieces PlotPieces { get; set; }

        public MarkerPlotParameterMatchMarks MatchMarks { get; set; }
    }
}
