using System.Xml.Serialization;
using Talnonex.AccuMark.DataModels.BlockBuffers;

namespace Talnonex.AccuMark.DataModels.Markers
{
    /// <summary>
    /// A marker block buffer
    /// </summary>
    public class MarkerBlockBuffer
    {
        /// <summary>
        /// A constructor
        /// </summary>
        public MarkerBlockBuffer()
        {
            // The rule is created up front, so BlockBufferRule is never null after construction,
            // even when a deserialized document has no rule element.
            BlockBufferRule = new BlockBufferRule();
            // Indices and the count start at zero, the same as the int default.
            SegmentIndex = 0;
            NumSegments = 0;
            CartoonIndex = 0;
        }

        /// <summary>
        /// The block buffer rule
        /// </summary>
        [XmlElement]
        public BlockBufferRule BlockBufferRule { get; set; }

        /// <summary>
        /// The segment index
        /// </summary>
        [XmlAttribute]
        public int SegmentIndex { get; set; }

        /// <summary>
        /// The number of segments
        /// </summary>
        [XmlAttribute]
        public int NumSegments { get; set; }

        /// <summary>
        /// The cartoon index
        /// </summary>
        [XmlAttribute]
        public int CartoonIndex { get; set; }
    }
}
