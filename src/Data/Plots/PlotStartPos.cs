using System.Xml.Serialization;

namespace Talnonex.AccuMark.Data.Plots
{
  [XmlRoot]
  public class PlotStartPos : PlotGeometryCommand
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="PlotStartPos"/> class.
    /// </summary>
    public PlotStartPos ()
    {
      // Parameterless constructor for auto-generated code.
    }


    /// <summary>
    /// Overridden only to attach the XmlElement mapping, so each point is written as a PlotPoint
    /// element. It returns the base collection unchanged.
    /// </summary>
    [XmlElement ("PlotPoint", typeof (PlotPoint))]
    public override PlotPointCollection Points
    {
      get
      {
        return base.Points;
      }
    }
  }
}
