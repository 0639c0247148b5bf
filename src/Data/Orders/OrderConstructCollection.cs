/*
 * Bindable list of constructs; BindingList raises ListChanged on adds and removes.
 */
using System.ComponentModel;

namespace Talnonex.AccuMark.Data.Orders
{
    public class OrderConstructCollection : BindingList<OrderConstruct>
    {
    }
}
