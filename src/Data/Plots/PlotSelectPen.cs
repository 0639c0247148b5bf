using System.Xml.Serialization;

namespace Talnonex.AccuMark.Data.Plots
{
  [XmlRoot ("SelectPen")]
  public class PlotSelectPen : PlotToolCommand
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="PlotSelectPen"/> class.
    /// </summary>
    private PlotSelectPen ()
    {
      // Tool is not serialized, so it is fixed here. The SelectPen element name alone carries the
      // tool.
      Tool = ToolType.Pen;
    }
  }
}
