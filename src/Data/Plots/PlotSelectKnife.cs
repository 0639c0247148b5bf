using System.Xml.Serialization;

namespace Talnonex.AccuMark.Data.Plots
{
  [XmlRoot ("SelectKnife")]
  public class PlotSelectKnife : PlotToolCommand
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="PlotSelectKnife"/> class.
    /// </summary>
    private PlotSelectKnife ()
    {
      // Tool is XmlIgnore'd in the base, so it is set here. The SelectKnife element name alone
      // carries the tool.
      Tool = ToolType.Knife;
    }
  }
}
