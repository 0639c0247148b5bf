using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Talnonex.AccuMark.DataModels.Models
{
    /// <summary>
    /// Entries appear both on Model and inside each ModelOption. Dimension, the instance counts,
    /// ShrinkX, ShrinkY and DynamicSplitLimit all start at zero.
    /// </summary>
    public class ModelEntry
    {
        /// <summary>
        /// The defaults describe an entry with an EqualTo condition and an Add operation, no half
        /// piece, and AddPiece set.
        /// </summary>
        public ModelEntry()
        {
            // FabricType starts as an empty list and BlankFabric as an empty fabric, so neither is
            // null. ConeInfo is not created and stays null until set.
            FabricType = new List<ModelFabric>();
            BlankFabric = new ModelFabric();

            // Condition, operation and half piece are set by name, so these defaults do not depend
            // on the order of the enum members.
            Condition = ModelEntryCondition.EqualTo;
            Operation = ModelEntryOperation.Add;
            HalfPiece = ModelEntryHalfPiece.NoHalf;

            // AddPiece starts true, so the Prepare process adds the piece unless a caller clears
            // the flag.
            AddPiece = true;
            // The placement brings its own defaults, including layer 1, centered side and cylinder
            // wrap.
            AvatarPlacement = new ModelAvatarPlacement();
        }

        /// <summary>
        /// The model entry dimension.  This value is used for grading purposes.
        /// </summary>
        [XmlAttribute]
        public int Dimension { get; set; }

        /// <summary>
        /// The condition associated with the entry.
        /// </summary>
        [XmlAttribute]
        public ModelEntryCondition Condition { get; set; }

        /// <summary>
        /// The optional size associated with the entry.
        /// </summary>
        [XmlAttribute]
        public string Size { get; set; }

        /// <summary>
        /// The operation of the entry.
        /// </summary>
        [XmlAttribute]
        public ModelEntryOperation Operation { get; set; }

        /// <summary>
        /// The original name of the piece of the entry.
        /// </summary>
        [XmlAttribute]
        public string OriginalPieceName { get; set; }

        /// <summary>
        /// The new name of the piece of the entry.
        /// </summary>
        [XmlAttribute]
        public string PieceName { get; set; }

        /// <summary>
        /// The type of model piece associated with the entry.
        /// </summary>
        [XmlAttribute]
        public ModelPieceType PieceType { get; set; }

        /// <summary>
        /// A list of the fabric types associated with the entry.
        /// </summary>
        [XmlElement]
        public List<ModelFabric> FabricType { get; set; }

        /// <summary>
        /// The blank fabric associated with the entry.
        /// </summary>
        [XmlElement]
        public ModelFabric BlankFabric { get; set; }

        /// <summary>
        /// The number of instances of AsInput in the entry.
        /// </summary>
        [XmlAttribute]
        public int NumAsInput { get; set; }

        /// <summary>
        /// The number of instances of MirrorX in the entry.
        /// </summary>
        [XmlAttribute]
        public int NumMirrorX { get; set; }

        /// <summary>
        /// The number of instances of MirrorY in the entry.
        /// </summary>
        [XmlAttribute]
        public int NumMirrorY { get; set; }

        /// <summary>
        /// The number of instances of MirrorXY in the entry.
        /// </summary>
        [XmlAttribute]
        public int NumMirrorXY { get; set; }

        /// <summary>
        /// The type of half piece associated with the entry.
        /// </summary>
        [XmlAttribute]
        public ModelEntryHalfPiece HalfPiece { get; set; }

        /// <summary>
        /// The shrink percentage of the piece in the entry along the x-axis.
        /// </summary>
        [XmlAttribute]
        public double ShrinkX { get; set; }

        /// <summary>
        /// The shrink percentage of the piece in the entry along the y-axis.
        /// </summary>
        [XmlAttribute]
        public double ShrinkY { get; set; }

        /// <summary>
        /// The avatar placement.
        /// </summary>
        [XmlElement]
        public ModelAvatarPlacement AvatarPlacement { get; set; }

        /// <summary>
        /// The cone information of the entry.
        /// </summary>
        [XmlElement]
        public ModelPieceConeInfo ConeInfo { get; set; }

        /// <summary>
        /// The comment.
        /// </summary>
        [XmlAttribute]
        public string Comment { get; set; }

        /// <summary>
        /// A flag that tells the Prepare process to add the piece to the model.
        /// </summary>
        [XmlAttribute]
        public Boolean AddPiece { get; set; }

        /// <summary>
        /// The dynamic split limit.
        /// </summary>
        [XmlAttribute]
        public int DynamicSplitLimit { get; set; }

        /// <summary>
        /// Nested in ModelEntry. There is no constructor, so every value starts at zero. WaveCount,
        /// PhaseShift and AngleSpread are bytes, so they hold only 0 to 255.
        /// </summary>
        public class ModelPieceConeInfo
        {
            /// <summary>
            /// The number of waves in the cone rule information.
            /// </summary>
            [XmlAttribute]
            public byte WaveCount { get; set; }

            /// <summary>
            /// The amplitude of the waves in the cone rule information.
            /// </summary>
            [XmlAttribute]
            public double Amplitude { get; set; }

            /// <summary>
            /// The phase shift of the waves in the cone rule information.
            /// </summary>
            [XmlAttribute]
            public byte PhaseShift { get; set; }

            /// <summary>
            /// The angle spread of the waves in the cone rule information.
            /// </summary>
            [XmlAttribute]
            public byte AngleSpread { get; set; }

            /// <summary>
            /// The blend distance of the waves in the cone rule information.
            /// </summary>
            [XmlAttribute]
            public double BlendDistance { get; set; }
        }
    }
}
