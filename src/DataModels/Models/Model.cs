using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Talnonex.AccuMark.DataModels.Models
{
    /// <summary>
    /// A model
    /// </summary>
    public class Model : TalnonexData
    {
        /// <summary>
        /// A constructor
        /// </summary>
        public Model()
        {
            // Pieces is keyed by string. Dictionary.Add throws on a key that already exists, while
            // the indexer replaces the piece stored under that key.
            Pieces = new Dictionary<string, ModelPiece>();
            // These entries belong to the model itself. Each ModelOption holds its own separate
            // Entries list.
            Entries = new List<ModelEntry>();
            DefaultOptions = new List<ModelDefaultOption>();
            Options = new List<ModelOption>();
            // Only the collections created here start empty. ActiveSizes, AllSizes,
            // FabricCategory, FabricComment and FabricImageInfo stay null until assigned.
            GradedAvatars = new List<ModelAvatar>();
            // GarmentProperties is created up front, but its own FabricMap and PieceInstanceSizes
            // are still null.
            GarmentProperties = new GarmentProperties();
            // A new model starts as not double graded. False is also the bool default.
            IsDoubleGradedModel = false;
        }

        /// <summary>
        /// The pieces associated with this model
        /// </summary>
        [XmlElement]
        public Dictionary<string, ModelPiece> Pieces { get; set; }

        /// <summary>
        /// The first comment
        /// </summary>
        [XmlAttribute]
        public string Comment1 { get; set; }

        /// <summary>
        /// The second comment
        /// </summary>
        [XmlAttribute]
        public string Comment2 { get; set; }

        /// <summary>
        /// The model entries
        /// </summary>
        [XmlElement]
        public List<ModelEntry> Entries { get; set; }

        /// <summary>
        /// The default model options
        /// </summary>
        [XmlElement]
        public List<ModelDefaultOption> DefaultOptions { get; set; }

        /// <summary>
        /// The shrink stretch measure of this file
        /// </summary>
        [XmlAttribute]
        public ModelShrinkStretchMeasure ShrinkStretchMeasure { get; set; }

        /// <summary>
        /// The name of the lay limit associated with this model
        /// </summary>
        [XmlAttribute]
        public string LayLimitName { get; set; }

        /// <summary>
        /// The name of the block buffer associated with this model
        /// </summary>
        [XmlAttribute]
        public string BlockBufferName { get; set; }

        /// <summary>
        /// The name of the sizecode associated with this model
        /// </summary>
        [XmlAttribute]
        public string SizeCodeName { get; set; }

        /// <summary>
        /// The name of the alteration associated with this model
        /// </summary>
        [XmlAttribute]
        public string AlterationName { get; set; }

        /// <summary>
        /// The options of this model
        /// </summary>
        [XmlElement]
        public List<ModelOption> Options { get; set; }

        /// <summary>
        /// The properties of the garment associated with this model
        /// </summary>
        [XmlElement]
        public GarmentProperties GarmentProperties { get; set; }

        /// <summary>
        /// The avatars that are graded in this model
        /// </summary>
        [XmlElement]
        public List<ModelAvatar> GradedAvatars { get; set; }

        /// <summary>
        /// The add / remove sizes active in this model
        /// </summary>
        [XmlAttribute]
        public List<SizeRecord> ActiveSizes { get; set; }

        /// <summary>
        /// The add / remove sizes specified in this model
        /// </summary>
        [XmlAttribute]
        public List<SizeRecord> AllSizes { get; set; }

        /// <summary>
        /// The index of the base size of this model
        /// </summary>
        [XmlAttribute]
        public int BaseSizeIndex { get; set; }

        /// <summary>
        /// The master fabric associated with each fabric
        /// </summary>
        [XmlElement]
        public Dictionary<string, string> FabricCategory { get; set; }

        /// <summary>
        /// The fabric comments associated with each fabric
        /// </summary>
        [XmlElement]
        public Dictionary<string, string> FabricComment { get; set; }

        /// <summary>
        /// The fabric information associated with each fabric / ply
        /// </summary>
        [XmlElement]
        public Dictionary<Tuple<string, string>, ImageInfo> FabricImageInfo { get; set; }

        /// <summary>
        /// The last modification time applied to the model
        /// </summary>
        [XmlAttribute]
        public long LastModTime { get; set; }

        /// <summary>
        /// Additional model status flags
        /// </summary>
        [XmlAttribute]
        public int ModelStatus { get; set; }

        /// <summary>
        /// The color to represent the model
        /// </summary>
        [XmlAttribute]
        public ulong ModelColor { get; set; }

        /// <summary>
        /// Is a model color set for the model
        /// </summary>
        [XmlAttribute]
        public bool ModelColorIsSet { get; set; }

        /// <summary>
        /// An optional name of a fabric table associated with this model
        /// </summary>
        [XmlAttribute]
        public string FabricTable { get; set; }

        /// <summary>
        /// The name of the last image batch applied to the model fabrics
        /// </summary>
        [XmlAttribute]
        public string BatchImageName { get; set; }

        /// <summary>
        /// The path to the raster image cache file
        /// </summary>
        [XmlAttribute]
        public string RasterImagePath { get; set; }

        /// <summary>
        /// Is this model a double graded item?
        /// </summary>
        [XmlAttribute]
        public bool IsDoubleGradedModel { get; set; }
    }
}
