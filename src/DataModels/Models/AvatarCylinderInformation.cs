using System.Xml.Serialization;

namespace Talnonex.AccuMark.DataModels.Models
{
    /// <summary>
    /// The information of an avatar cylinder
    /// </summary>
    public class AvatarCylinderInformation
    {
        /// <summary>
        /// The X coordinate of the cylinder start
        /// </summary>
        [XmlAttribute]
        public double StartX { get; set; }

        /// <summary>
        /// The Y coordinate of the cylinder start
        /// </summary>
        [XmlAttribute]
        public double StartY { get; set; }

        /// <summary>
        /// The Z coordinate of the cylinder start
        /// </summary>
        [XmlAttribute]
        public double StartZ { get; set; }

        /// <summary>
        /// The X coordinate of the cylinder end
        /// </summary>
        [XmlAttribute]
        public double EndX { get; set; }

        /// <summary>
        /// The Y coordinate of the cylinder end
        /// </summary>
        [XmlAttribute]
        public double EndY { get; set; }

        /// <summary>
        /// The Z coordinate of the cylinder end
        /// </summary>
        [XmlAttribute]
        public double EndZ { get; set; }

        /// <summary>
        /// The circumference at the cylinder start
        /// </summary>
        [XmlAttribute]
        public double CircumferenceStart { get; set; }

        /// <summary>
        /// The circumference at the cylinder end
        /// </summary>
        [XmlAttribute]
        public double CircumferenceEnd { get; set; }

        /// <summary>
        /// The left / right flag of the cylinder
        /// </summary>
        [XmlAttribute]
        public bool LeftRight { get; set; }

        /// <summary>
        /// The direction to maintain
        /// </summary>
        [XmlAttribute]
        public MaintainDirection MaintainDirection { get; set; }

        /// <summary>
        /// The name of the cylinder
        /// </summary>
        [XmlAttribute]
        public string Name { get; set; }
    }
}
