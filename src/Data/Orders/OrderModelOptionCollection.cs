/*
 * Bindable list of model options; BindingList raises ListChanged on adds and removes.
 */
using System.ComponentModel;

namespace Talnonex.AccuMark.Data.Orders
{
    public class OrderModelOptionCollection : BindingList<OrderModelOption>
    {
    }
}
