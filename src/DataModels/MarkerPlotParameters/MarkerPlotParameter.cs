/*
 * Holds marker plot settings: a notch parameter name plus page setup, option, annotation, splice
 * and tool mapping sections. Both constructors build every section object, so callers can set
 * nested values directly; NotchParameterName alone starts null.
 */
namespace Talnonex.AccuMark.DataModels.MarkerPlotParameters
{
    public class MarkerPlotParameter : TalnonexData
    {
        public MarkerPlotParameter()
            : this(Notation.Unspecified)
        {
        }

        public MarkerPlotParameter(Notation notation)
        {
            Annotation = new MarkerPlotParameterAnnotation();
            // The tool mappings object in turn starts with an empty internals list.
            ToolMappings = new MarkerPlotParameterToolMappings();
            Splice = new MarkerPlotParameterSplice();
            PageSetup = new MarkerPlotParameterPageSetup();
            Options = new MarkerPlotParameterOptions();
        }

        public string NotchParameterName { get; set; }

        public MarkerPlotParameterPageSetup PageSetup { get; set; }

        public MarkerPlotParameterOptions Options { get; set; }

        public MarkerPlotParameterAnnotation Annotation { get; set; }

        public MarkerPlotParameterSplice Splice { get; set; }

        public MarkerPlotParameterToolMappings ToolMappings { get; set; }
    }
}
