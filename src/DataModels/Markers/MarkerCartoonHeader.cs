using System.Xml.Serialization;

namespace Talnonex.AccuMark.DataModels.Markers
{
    /// <summary>
    /// Adds cartoon fields to those of MarkerCartoonHeaderBase. All of them are XML attributes
    /// except the lay rule overrides, which form an element.
    /// </summary>
    public class MarkerCartoonHeader : MarkerCartoonHeaderBase
    {
        public MarkerCartoonHeader()
        {
            // Lay rule overrides start as LayruleOverride.UnusedOverride. Every other field keeps
            // its type default of zero until it is set or deserialized.
            LayRuleOverrides = LayruleOverride.UnusedOverride;
        }

        /// <summary>
        /// The area of the cartoon
        /// </summary>
        [XmlAttribute]
        public double Area { get; set; }

        /// <summary>
        /// The type piecing of the cartoon
        /// </summary>
        [XmlAttribute]
        public int TypePiecing { get; set; }

        /// <summary>
        /// The index of the first fold
        /// </summary>
        [XmlAttribute]
        public int FoldIndex1 { get; set; }

        /// <summary>
        /// The index of the second fold
        /// </summary>
        [XmlAttribute]
        public int FoldIndex2 { get; set; }

        /// <summary>
        /// The cut down value of the cartoon
        /// </summary>
        [XmlAttribute]
        public int Cutdown { get; set; }

        /// <summary>
        /// The add flag word
        /// </summary>
        [XmlAttribute]
        public int add_flag_word { get; set; }

        /// <summary>
        /// The index of the first facing
        /// </summary>
        [XmlAttribute]
        public int FacingIndex1 { get; set; }

        /// <summary>
        /// The index of the second facing
        /// </summary>
        [XmlAttribute]
        public int FacingIndex2 { get; set; }

        /// <summary>
        /// The rotation of the facing
        /// </summary>
        [XmlAttribute]
        public double FacingRotation { get; set; }

        /// <summary>
        /// The grain rotation of the garment
        /// </summary>
        [XmlAttribute]
        public double GrainRotation { get; set; }

        /// <summary>
        /// The lay rule overrides
        /// </summary>
        [XmlElement]
        public LayruleOverride LayRuleOverrides { get; set; }
    }
}
