/*
 * Assigns plot tools: one tool for the piece perimeter and a list of label-to-tool maps for
 * internals, which starts empty.
 */
using System.Collections.Generic;

namespace Talnonex.AccuMark.DataModels.MarkerPlotParameters
{
    public class MarkerPlotParameterToolMappings
    {
        public MarkerPlotParameterToolMappings()
        {
            Internals = new List<MarkerPlotParameterInternalToolMap>();
        }

        public ParameterTool Perimeter { get; set; }

        public List<MarkerPlotParameterInternalToolMap> Internals { get; set; }
    }
}
