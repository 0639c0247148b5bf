using System.ComponentModel;

namespace Talnonex.AccuMark.Data.Plots {
    /// <summary>
    /// Class PlotReportOrderModelCollection.
    /// Implements the <see cref="System.ComponentModel.BindingList{Talnonex.AccuMark.Data.Plots.PlotReportOrderModel}" />
    /// </summary>
    /// <seealso cref="System.ComponentModel.BindingList{Talnonex.AccuMark.Data.Plots.PlotReportOrderModel}" />
    public class PlotReportOrderModelCollection : BindingList<PlotReportOrderModel> { }
}
