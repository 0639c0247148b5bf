namespace Talnonex.AccuMark.Data.Plots
{
    using System.ComponentModel;

    /// <summary>
    /// Class PlotPointListCollection.
    /// Implements the <see cref="System.ComponentModel.BindingList{Talnonex.AccuMark.Data.Plots.PlotPointList}" />
    /// </summary>
    /// <seealso cref="System.ComponentModel.BindingList{Talnonex.AccuMark.Data.Plots.PlotPointList}" />
    public class PlotPointListCollection : BindingList<PlotPointList>
    {
    }
}
