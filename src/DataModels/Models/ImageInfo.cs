using System;
using System.Xml.Serialization;

namespace Talnonex.AccuMark.DataModels.Models
{
    /// <summary>
    /// The image information of a fabric
    /// </summary>
    public class ImageInfo
    {
        /// <summary>
        /// The aspect flag
        /// </summary>
        [XmlAttribute]
        public bool AspectFlag { get; set; }

        /// <summary>
        /// The resolution of the image
        /// </summary>
        [XmlAttribute]
        public float DPI { get; set; }

        /// <summary>
        /// The embedded file
        /// </summary>
        [XmlAttribute]
        public string EmbedFile { get; set; }

        /// <summary>
        /// The image flags
        /// </summary>
        [XmlAttribute]
        public uint Flags { get; set; }

        /// <summary>
        /// The height of the image
        /// </summary>
        [XmlAttribute]
        public float Height { get; set; }

        /// <summary>
        /// The ICC profile of the image
        /// </summary>
        [XmlAttribute]
        public string IccProfile { get; set; }

        /// <summary>
        /// The left / right flip flag
        /// </summary>
        [XmlAttribute]
        public sbyte LeftRightFlip { get; set; }

        /// <summary>
        /// The mirror flag
        /// </summary>
        [XmlAttribute]
        public sbyte Mirror { get; set; }

        /// <summary>
        /// Is the image mirrored along the x-axis?
        /// </summary>
        [XmlAttribute]
        public bool MirrorX { get; set; }

        /// <summary>
        /// Is the image mirrored along the y-axis?
        /// </summary>
        [XmlAttribute]
        public bool MirrorY { get; set; }

        /// <summary>
        /// The original file
        /// </summary>
        [XmlAttribute]
        public string OrigFile { get; set; }

        /// <summary>
        /// The source information
        /// </summary>
        [XmlAttribute]
        public sbyte SourceInfo { get; set; }

        /// <summary>
        /// The thickness
        /// </summary>
        [XmlAttribute]
        public float Thickness { get; set; }

        /// <summary>
        /// The timestamp of the image
        /// </summary>
        [XmlAttribute]
        public DateTime Timestamp { get; set; }

        /// <summary>
        /// The trim anchor position
        /// </summary>
        [XmlAttribute]
        public uint TrimAnchorPosition { get; set; }

        /// <summary>
        /// The width of the image
        /// </summary>
        [XmlAttribute]
        public float Width { get; set; }
    }
}
