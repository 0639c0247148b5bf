using System.ComponentModel;

namespace Talnonex.AccuMark.Data.Plots {
    /// <summary>
    /// Class PlotReportOverrideCollection.
    /// Implements the <see cref="System.ComponentModel.BindingList{Talnonex.AccuMark.Data.Plots.PlotReportOverride}" />
    /// </summary>
    /// <seealso cref="System.ComponentModel.BindingList{Talnonex.AccuMark.Data.Plots.PlotReportOverride}" />
    public class PlotReportOverrideCollection : BindingList<PlotReportOverride> { }
}
