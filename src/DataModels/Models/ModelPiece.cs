using System.Collections.Generic;
using System.Xml.Serialization;
using Talnonex.AccuMark.Generics;

namespace Talnonex.AccuMark.DataModels.Models
{
    /// <summary>
    /// One grade rule table per dimension; ModelPiece holds GRADE_DIMENSION_COUNT of them.
    /// SizeBlock is not created, so it stays null until assigned.
    /// </summary>
    public class RuleTable
    {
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
        /// The number of breaks
        /// </summary>
        [XmlAttribute]
        public short NumBreaks { get; set; }

        /// <summary>
        /// The base index
        /// </summary>
        [XmlAttribute]
        public short BaseIndex { get; set; }

        /// <summary>
        /// The size ID type
        /// </summary>
        [XmlAttribute]
        public char SizeIdType { get; set; }

        /// <summary>
        /// The size increment
        /// </summary>
        [XmlAttribute]
        public char SizeIncrement { get; set; }

        /// <summary>
        /// The size block
        /// </summary>
        [XmlElement]
        public List<SizeRecord> SizeBlock { get; set; }
    }

    /// <summary>
    /// GRADE_DIMENSION_COUNT is a const, so other assemblies compile its value into their own code.
    /// Changing it means rebuilding them as well.
    /// </summary>
    public class ModelPiece : TalnonexData, ITalnonexDataNamedElement
    {
        // How many dimensions are there per grade rule elements
        public const byte GRADE_DIMENSION_COUNT = 4;

        public ModelPiece()
        {
            // Category and Description start empty rather than null. Name and Image stay null
            // until set.
            Category = string.Empty;
            Description = string.Empty;
            // The array has GRADE_DIMENSION_COUNT (4) slots, and each slot starts null. Create a
            // RuleTable in a slot before setting its fields.
            RuleTables = new RuleTable[GRADE_DIMENSION_COUNT];
            // Perimeter points form a single list. Internal points are kept as one list per
            // internal line or shape. Both start empty.
            PerimeterPoints = new List<ObjectPoint<double>>();
            InternalLinesPoints = new List<List<ObjectPoint<double>>>();
        }

        /// <summary>
        /// The name of the piece
        /// </summary>
        [XmlElement]
        public string Name { get; set; }

        /// <summary>
        /// The image of the model piece
        /// </summary>
        [XmlArray]
        public byte[] Image { get; set; }

        /// <summary>
        /// The model piece category
        /// </summary>
        [XmlAttribute]
        public string Category { get; set; }

        /// <summary>
        /// The model piece description
        /// </summary>
        [XmlAttribute]
        public string Description { get; set; }

        /// <summary>
        /// The model piece grade rules
        /// </summary>
        [XmlElement]
        public RuleTable[] RuleTables { get; set; }

        /// <summary>
        /// Is the model piece a production piece?
        /// </summary>
        [XmlAttribute]
        public bool IsProduction { get; set; }

        /// <summary>
        /// Is the model piece an option piece?
        /// </summary>
        [XmlAttribute]
        public bool IsOption { get; set; }

        /// <summary>
        /// Has the model piece been modified?
        /// </summary>
        [XmlAttribute]
        public bool Modified { get; set; }

        /// <summary>
        /// The unique data points of the piece
        /// </summary>
        [XmlElement]
        public List<ObjectPoint<double>> PerimeterPoints { get; set; }

        /// <summary>
        /// The unique internal points associated with each internal line / shape on the piece
        /// </summary>
        [XmlElement]
        public List<List<ObjectPoint<double>>> InternalLinesPoints { get; set; }
    }
}
