/*
 * Bindable list of models; BindingList raises ListChanged on adds and removes.
 */
using System.ComponentModel;
using System.Xml.Serialization;

namespace Talnonex.AccuMark.Data.Orders
{
    public class OrderModelCollection : BindingList<OrderModel>
    {
    }
}
