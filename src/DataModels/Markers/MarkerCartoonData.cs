using System.Xml.Serialization;

namespace Talnonex.AccuMark.DataModels.Markers
{
    /// <summary>
    /// A marker cartooon data
    /// </summary>
    public class MarkerCartoonData
    {
        /// <summary>
        /// A constructor
        /// </summary>
        public MarkerCartoonData()
        {
            // Every count starts at zero, the same as the int default.
            NumPerimeterPoints = 0;
            NumCutouts = 0;
            TotalPoints = 0;
            NumOnePointInternals = 0;
            NumTwoPointInternals = 0;
            // An empty shape is created, so Shape is never null even before any piece data is set.
            Shape = new MarkerShape();
        }

        /// <summary>
        /// The number of peripheral points
        /// </summary>
        [XmlAttribute]
        public int NumPerimeterPoints { get; set; }

        /// <summary>
        /// The number of cutouts
        /// </summary>
        [XmlAttribute]
        public int NumCutouts { get; set; }

        /// <summary>
        /// The total number of points
        /// </summary>
        [XmlAttribute]
        public int TotalPoints { get; set; }

        /// <summary>
        /// The number of 1 point internals
        /// </summary>
        [XmlAttribute]
        public int NumOnePointInternals { get; set; }

        /// <summary>
        /// The number of 2 point internals
        /// </summary>
        [XmlAttribute]
        public int NumTwoPointInternals { get; set; }

        /// <summary>
        /// Piece information
        /// </summary>
        [XmlElement]
        public MarkerShape Shape { get; set; }
    }
}
