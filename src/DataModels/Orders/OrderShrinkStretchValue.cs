using System.Xml.Serialization;

namespace Talnonex.AccuMark.DataModels.Orders
{
    public class OrderShrinkStretchValue
    {
        /// <summary>
        /// The XML serializer needs a parameterless constructor. This one passes zero for both
        /// axes.
        /// </summary>
        public OrderShrinkStretchValue()
            : this(0.0, 0.0)
        {
        }

        /// <summary>
        /// Both parameters are optional. Even so, new OrderShrinkStretchValue() binds to the
        /// parameterless overload, because C# prefers a candidate that needs no default arguments.
        /// </summary>
        public OrderShrinkStretchValue(double x = 0.0, double y = 0.0)
        {
            X = x;
            Y = y;
        }

        /// <summary>
        /// The X-axis percentage of the order shrink / stretch
        /// </summary>
        [XmlAttribute]
        public double X { get; set; }

        /// <summary>
        /// The Y-axis percentage of the order shrink / stretch
        /// </summary>
        [XmlAttribute]
        public double Y { get; set; }
    }
}
