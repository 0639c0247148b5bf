using System.ComponentModel;

namespace Talnonex.AccuMark.Data.Plots {
    /// <summary>
    /// Class PlotReportOrderModelListCollection.
    /// Implements the <see cref="System.ComponentModel.BindingList{Talnonex.AccuMark.Data.Plots.PlotReportOrderModelList}" />
    /// </summary>
    /// <seealso cref="System.ComponentModel.BindingList{Talnonex.AccuMark.Data.Plots.PlotReportOrderModelList}" />
    public class PlotReportOrderModelListCollection : BindingList<PlotReportOrderModelList> { }
}
