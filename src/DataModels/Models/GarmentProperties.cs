using System.Collections.Generic;
using System.Xml.Serialization;

namespace Talnonex.AccuMark.DataModels.Models
{
    /// <summary>
    /// There is no constructor, so FabricMap and PieceInstanceSizes stay null and GarmentLayer
    /// stays 0 until assigned. Check them before use. Model creates an instance in its own
    /// constructor, so Model.GarmentProperties itself starts non-null.
    /// </summary>
    public class GarmentProperties
    {
        /// <summary>
        /// The view level of the garment as grading input
        /// </summary>
        [XmlAttribute]
        public GarmentOrientation AsInput { get; set; }

        /// <summary>
        /// The avatar name associated with the model's garment
        /// </summary>
        [XmlAttribute]
        public string AvatarName { get; set; }

        /// <summary>
        /// The name of the fabric table associated with the model
        /// </summary>
        [XmlAttribute]
        public string FabricTable { get; set; }

        /// <summary>
        /// The PLM Techpack that is associated with this model
        /// </summary>
        [XmlAttribute]
        public string PLMTechpack { get; set; }

        /// <summary>
        /// An optional category associated with this model
        /// </summary>
        [XmlAttribute]
        public string GarmentCategory { get; set; }

        /// <summary>
        /// The garment position of this model
        /// </summary>
        [XmlAttribute]
        public GarmentPosition GarmentPosition { get; set; }

        /// <summary>
        /// The garment layer of this model
        /// </summary>
        [XmlAttribute]
        public ushort GarmentLayer { get; set; }

        /// <summary>
        /// The comments associated with the garment in this model
        /// </summary>
        [XmlAttribute]
        public string Comments { get; set; }

        /// <summary>
        /// The image map of fabrics associated with this model
        /// </summary>
        [XmlAttribute]
        public Dictionary<string, string> FabricMap { get; set; }

        /// <summary>
        /// The file path where the Model Sketch is stored
        /// </summary>
        [XmlAttribute]
        public string Sketch { get; set; }

        /// <summary>
        /// Create a list of sizes of each instance for create all pieces
        /// </summary>
        [XmlAttribute]
        public List<string> PieceInstanceSizes { get; set; }
    }
}
