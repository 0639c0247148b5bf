using System.ComponentModel;

namespace Talnonex.AccuMark.Data.Plots {
    /// <summary>
    /// Class PlotReportOrderModelOptionCollection.
    /// Implements the <see cref="System.ComponentModel.BindingList{Talnonex.AccuMark.Data.Plots.PlotReportOrderModelOption}" />
    /// </summary>
    /// <seealso cref="System.ComponentModel.BindingList{Talnonex.AccuMark.Data.Plots.PlotReportOrderModelOption}" />
    public class PlotReportOrderModelOptionCollection : BindingList<PlotReportOrderModelOption> { }
}
