/*
 * Bindable list of sizes; BindingList raises ListChanged on adds and removes.
 */
using System.ComponentModel;
namespace Talnonex.AccuMark.Data.PiecePlotEnvironments
{
    public class PiecePlotEnvironmentSizeCollection : BindingList<PiecePlotEnvironmentSize>
    {
    }
}
