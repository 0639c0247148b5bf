using System.Xml.Serialization;

namespace Talnonex.AccuMark.DataModels.Orders
{
    /// <summary>
    /// Width and TargetLength are in inches and Weight is in pounds, so convert values from other
    /// units before setting them.
    /// </summary>
    public class OrderProperties
    {
        public OrderProperties()
        {
            // ShrinkStretch is created with X and Y at 0.0, so it is never null. Every other value
            // keeps its type default.
            ShrinkStretch = new OrderShrinkStretchValue();
        }

        /// <summary>
        /// The ID (unique name) of the order
        /// </summary>
        [XmlAttribute]
        public string Number { get; set; }

        /// <summary>
        /// The width of the order in inches
        /// </summary>
        [XmlAttribute]
        public double Width { get; set; }

        /// <summary>
        /// The target length of the order in inches
        /// </summary>
        [XmlAttribute]
        public double TargetLength { get; set; }

        /// <summary>
        /// The target utilization of the order
        /// </summary>
        [XmlAttribute]
        public double TargetUtilization { get; set; }

        /// <summary>
        /// The shrinkage or stretch usage of the order
        /// </summary>
        [XmlAttribute]
        public OrderShrinkStretchUsage ShrinkStretchUsage { get; set; }

        /// <summary>
        /// The X/Y shrinkage or stretch percentages for the order
        /// </summary>
        [XmlElement]
        public OrderShrinkStretchValue ShrinkStretch { get; set; }

        /// <summary>
        /// The lay rule type of the order, if any
        /// </summary>
        [XmlAttribute]
        public LayRuleType LayRuleType { get; set; }

        /// <summary>
        /// The weight of the order, in pounds
        /// </summary>
        [XmlAttribute]
        public double Weight { get; set; }

        /// <summary>
        /// THe cost of the order
        /// </summary>
        [XmlAttribute]
        public double Cost { get; set; }
    }
}
