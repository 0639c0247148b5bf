/*
 * A bindable list of annotations that raises ListChanged on edits.
 */
using System.ComponentModel;

namespace Talnonex.AccuMark.Data.Plots
{
    public class PlotAnnotationCollection
        : BindingList<PlotAnnotation>
    {
    }
}
