namespace Talnonex.AccuMark.Data.Plots
{
    using System.ComponentModel;

    /// <summary>
    /// Class PlotPointCollection.
    /// Implements the <see cref="System.ComponentModel.BindingList{Talnonex.AccuMark.Data.Plots.PlotPoint}" />
    /// </summary>
    /// <seealso cref="System.ComponentModel.BindingList{Talnonex.AccuMark.Data.Plots.PlotPoint}" />
    public class PlotPointCollection : BindingList<PlotPoint>
    {
    }
}
