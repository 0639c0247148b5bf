using System.ComponentModel;

namespace Talnonex.AccuMark.Data.Orders
{
    /// <summary>
    /// Bindable list of matching axes; BindingList raises ListChanged on adds and removes.
    /// </summary>
    public class OrderMatchingAxisCollection : BindingList<OrderMatchingAxis>
    {
    }
}
