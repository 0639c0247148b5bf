/*
 * A bindable, ordered list of plot commands, read by CreateSegments.
 */
using System.ComponentModel;

namespace Talnonex.AccuMark.Data.Plots
{
    public class PlotCommandCollection
        : BindingList<PlotCommand>
    {
    }
}
