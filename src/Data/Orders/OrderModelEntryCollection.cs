/*
 * Bindable list of model entries; BindingList raises ListChanged on adds and removes.
 */
using System.ComponentModel;

namespace Talnonex.AccuMark.Data.Orders
{
    public class OrderModelEntryCollection : BindingList<OrderModelEntry>
    {
    }
}
