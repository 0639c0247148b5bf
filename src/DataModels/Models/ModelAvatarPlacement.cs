/*
 * Describes how a model entry's piece is placed on an avatar, with each property written as an XML
 * attribute; ModelEntry's constructor creates one, so these defaults give every new entry a
 * complete placement.
 */
using System.Xml.Serialization;

namespace Talnonex.AccuMark.DataModels.Models
{
    public class ModelAvatarPlacement
    {
        public ModelAvatarPlacement()
        {
            Location = AvatarLocation.None;
            Side = AvatarSide.Centered;
            Body = AvatarBody.None;
            WrapType = AvatarWrapType.Cylinder;
            AsInput = GarmentOrientation.Left;
            // Layer starts at 1, while LayerType keeps its enum's default value.
            Layer = 1;
        }

        [XmlAttribute]
        public AvatarLocation Location { get; set; }

        [XmlAttribute]
        public AvatarSide Side { get; set; }

        [XmlAttribute]
        public AvatarBody Body { get; set; }

        [XmlAttribute]
        public AvatarWrapType WrapType { get; set; }

        [XmlAttribute]
        public ushort Layer { get; set; }

        [XmlAttribute]
        public AvatarLayerType LayerType { get; set; }

        [XmlAttribute]
        public GarmentOrientation AsInput { get; set; }
    }
}
