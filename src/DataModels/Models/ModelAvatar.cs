using System.Collections.Generic;
using System.Xml.Serialization;

namespace Talnonex.AccuMark.DataModels.Models
{
    /// <summary>
    /// A graded avatar of a model
    /// </summary>
    public class ModelAvatar
    {
        /// <summary>
        /// A constructor
        /// </summary>
        public ModelAvatar()
        {
            // CylinderMap starts empty. Its keys are unique, so it holds at most one entry per
            // AvatarCylinder value. SizeName and AvatarName stay null until set.
            CylinderMap = new Dictionary<AvatarCylinder, AvatarCylinderInformation>();
        }

        /// <summary>
        /// The name of the size
        /// </summary>
        [XmlAttribute]
        public string SizeName { get; set; }

        /// <summary>
        /// The name of the avatar
        /// </summary>
        [XmlAttribute]
        public string AvatarName { get; set; }

        /// <summary>
        /// The cylinder information of the avatar
        /// </summary>
        [XmlElement]
        public Dictionary<AvatarCylinder, AvatarCylinderInformation> CylinderMap { get; set; }
    }
}
