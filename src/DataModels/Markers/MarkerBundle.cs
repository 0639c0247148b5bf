using System.Xml.Serialization;

namespace Talnonex.AccuMark.DataModels.Markers
{
    /// <summary>
    /// A marker bundle
    /// </summary>
    public class MarkerBundle
    {
        /// <summary>
        /// A constructor
        /// </summary>
        public MarkerBundle()
        {
            // Zero is also the int default; the values are set here only to make the starting
            // state explicit. Size is left null until set.
            Modelnumber = 0;
            NumCartoons = 0;
            IndexCartoon = 0;
        }

        /// <summary>
        /// The size of the bundle
        /// </summary>
        [XmlAttribute]
        public string Size { get; set; }

        /// <summary>
        /// The model number of the bundle
        /// </summary>
        [XmlAttribute]
        public int Modelnumber { get; set; }

        /// <summary>
        /// The number of cartoons in the bundle
        /// </summary>
        [XmlAttribute]
        public int NumCartoons { get; set; }

        /// <summary>
        /// The index of the cartoon
        /// </summary>
        [XmlAttribute]
        public int IndexCartoon { get; set; }
    }
}
