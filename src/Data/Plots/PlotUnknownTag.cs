using System.ComponentModel;

namespace Talnonex.AccuMark.Data.Plots
{
  /// <summary>
  /// Declares no properties of its own. PlotUnknownTagCollection below is a BindingList, so adding
  /// or removing tags raises ListChanged.
  /// </summary>
  public class PlotUnknownTag : PropertyChangedNotifier
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="PlotUnknownTag"/> class.
    /// </summary>
    public PlotUnknownTag ()
    {
      // Parameterless constructor for auto-generated code.
    }
  }


  /// <summary>
  /// A collection of PlotUnknownTag items.
  /// </summary>
  public class PlotUnknownTagCollection : BindingList<PlotUnknownTag>
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="PlotUnknownTagCollection"/> class.
    /// </summary>
    public PlotUnknownTagCollection ()
    {
      // Parameterless constructor for auto-generated code.
    }
  }
}
