/*
 * Bindable list of PointOption items that raises list-change events for each edit.
 */
using System.ComponentModel;

namespace Talnonex.AccuMark.Data
{
    public class PointOptionCollection : BindingList<PointOption>
    {

        public PointOptionCollection()
        {
        }
    }
}
