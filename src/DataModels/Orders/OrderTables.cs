using System.Xml.Serialization;

namespace Talnonex.AccuMark.DataModels.Orders
{
    /// <summary>
    /// Each property names a table to use. None of the tables is created or looked up here, and
    /// every name is null until set.
    /// </summary>
    public class OrderTables
    {
        /// <summary>
        /// An empty constructor
        /// </summary>
        public OrderTables()
        {
        }

        /// <summary>
        /// The name of the order marker to use
        /// </summary>
        [XmlAttribute]
        public string MarkerName { get; set; }

        /// <summary>
        /// The name of the lay limit to use
        /// </summary>
        [XmlAttribute]
        public string LayLimitName { get; set; }

        /// <summary>
        /// The name of the annotation to use
        /// </summary>
        [XmlAttribute]
        public string AnnotationName { get; set; }

        /// <summary>
        /// The name of the notch parameter to use
        /// </summary>
        [XmlAttribute]
        public string NotchParameterName { get; set; }

        /// <summary>
        /// The name of the block fuse to use
        /// </summary>
        [XmlAttribute]
        public string BlockFuseName { get; set; }

        /// <summary>
        /// The name of the block buffer to use
        /// </summary>
        [XmlAttribute]
        public string BlockBufferName { get; set; }

        /// <summary>
        /// The name of the lay rule to use
        /// </summary>
        [XmlAttribute]
        public string LayRuleName { get; set; }

        /// <summary>
        /// The name of the matching to use
        /// </summary>
        [XmlAttribute]
        public string MatchingName { get; set; }
    }
}
