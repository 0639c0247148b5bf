/*
 * Maps one internal label to a plot tool; Id starts at -1, so an unnumbered entry stands apart
 * from one with Id 0.
 */
namespace Talnonex.AccuMark.DataModels.MarkerPlotParameters
{
    public class MarkerPlotParameterInternalToolMap : ITalnonexDataOrderedElement
    {
        public MarkerPlotParameterInternalToolMap()
        {
            Id = -1;
        }

        public int Id { get; set; }

        public string Label { get; set; }

        public ParameterTool Tool { get; set; }
    }
}
