using System;
using System.Xml.Serialization;

namespace Talnonex.AccuMark.Data.Models {

    /// <summary>
    /// Represents an entry within a model's option.
    ///  This defines the behavior of a model's option entry
    /// </summary>
    [Serializable]
    public class ModelEntry : PropertyChangedNotifier {

        private ModelEntryCondition m_Condition = ModelEntryCondition.EqualTo;
        private ModelEntryOperation m_Operation;
        private string m_Size = string.Empty;
        private string m_PieceName = string.Empty;
        private ModelPieceType m_PieceType = ModelPieceType.Normal;
        private int m_CountAsInput;
        private int m_CountMirrorX;
        private int m_CountMirrorY;
        private int m_CountMirrorXY;
        private ModelEntryHalfPiece m_HalfPiece = ModelEntryHalfPiece.None;
        private int m_DynamicSplitLimit;
        private bool m_AddPiece;
        private string m_FabricType = string.Empty;
        private double m_ShrinkX;
        private double m_ShrinkY;
        private Pieces.Piece m_Piece;
        private int m_DbVersion;

        /// <summary>
        /// Gets or sets the size condition that determines when this entry is the effective entry
        /// for a size.
        /// </summary>
        /// <value>The size condition.</value>
        [XmlAttribute]
        public ModelEntryCondition Condition {
            get { return m_Condition; }
            set {
                if (value != m_Condition) {
                    m_Condition = value;
                    NotifyPropertyChanged("Condition");
                }
            }
        }

        /// <summary>
        /// Gets or sets the operation to perform on the pieces specified in the piece name when applicable.
        /// </summary>
        /// <value>The operation.</value>
        [XmlAttribute]
        public ModelEntryOperation Operation {
            get { return m_Operation; }
            set {
                if (value != m_Operation) {
                    m_Operation = value;
                    NotifyPropertyChanged("Operation");
                }
            }
        }

        /// <summary>
        /// Gets or sets the DB version on which this entry depends.
        /// </summary>
        /// <value>The DB version.</value>
        [XmlAttribute]
        public int DbVersion {
            get { return m_DbVersion; }
            set {
                if (value != m_DbVersion) {
                    m_DbVersion = value;
                    NotifyPropertyChanged("DbVersion");
                }
            }
        }

        /// <summary>
        /// Gets or sets the size that when the model's size matches, the piece will
        /// be used.
        /// </summary>
        /// <value>The size.</value>
        [XmlAttribute]
        public string Size {
            get { return m_Size; }
            set {
                if (AreStringsDifferent(value, m_Size)) {
                    m_Size = NameChecker.CheckSizeItem(m_DbVersion, value);
                    NotifyPropertyChanged("Size");
                }
            }
        }

        /// <summary>
        /// Gets or sets the name of the pieces on which the entry's operation will 
        /// be performed.
        /// </summary>
        /// <value>The name of the piece.</value>
        [XmlAttribute]
        public string PieceName {
            get { return m_PieceName; }
            set {
                if (AreStringsDifferent(value, m_PieceName)) {
                    m_PieceName = NameChecker.CheckOptionalDataItemName(m_DbVersion, value , AccuMarkDataType.Piece);
                    NotifyPropertyChanged("PieceName");
                }
            }
        }

        /// <summary>
        /// Gets or sets the type of piece associated with this model entry.
        /// </summary>
        /// <value>The type of the piece.</value>
        [XmlAttribute]
        public ModelPieceType PieceType {
            get { return m_PieceType; }
            set {
                if (value != m_PieceType) {
                    m_PieceType = value;
                    NotifyPropertyChanged("PieceType");
                }
            }
        }

        /// <summary>
        /// Gets or sets the piece count that will be counted in the laying plan.
        /// </summary>
        /// <value>The input pattern quantity.</value>
        [XmlAttribute]
        public int CountAsInput {
            get { return m_CountAsInput; }
            set {
                if (value != m_CountAsInput) {
                    m_CountAsInput = value;
                    NotifyPropertyChanged("CountAsInput");
                }
            }
        }

        /// <summary>
        /// Gets or sets the additional quantity added due to the model's use of a
        /// mirrored left piece.
        /// </summary>
        /// <value>The mirror X quantity.</value>
        [XmlAttribute]
        public int CountMirrorX {
            get { return m_CountMirrorX; }
            set {
                if (value != m_CountMirrorX) {
                    m_CountMirrorX = value;
                    NotifyPropertyChanged("CountMirrorX");
                }
            }
        }

        /// <summary>
        /// Gets or sets the additional quantity added due to the model's use of a
        /// mirrored bottom piece.
        /// </summary>
        /// <value>The mirror Y quantity.</value>
        [XmlAttribute]
        public int CountMirrorY {
            get { return m_CountMirrorY; }
            set {
                if (value != m_CountMirrorY) {
                    m_CountMirrorY = value;
                    NotifyPropertyChanged("CountMirrorY");
                }
            }
        }

        /// <summary>
        /// Gets or sets the additional quantity added when the model uses mirrored left and bottom
        /// pieces.
        /// </summary>
        /// <value>The mirror XY quantity.</value>
        [XmlAttribute]
        public int CountMirrorXY {
            get { return m_CountMirrorXY; }
            set {
                if (value != m_CountMirrorXY) {
                    m_CountMirrorXY = value;
                    NotifyPropertyChanged("CountMirrorXY");
                }
            }
        }

        /// <summary>
        /// Gets or sets a flag that determines whether half pieces are used.
        /// </summary>
        /// <value>The half piece.</value>
        [XmlAttribute]
        public ModelEntryHalfPiece HalfPiece {
            get { return m_HalfPiece; }
            set {
                if (value != m_HalfPiece) {
                    m_HalfPiece = value;
                    NotifyPropertyChanged("HalfPiece");
                }
            }
        }

        /// <summary>
        /// Gets or sets the dynamic split limit.
        /// </summary>
        /// <value>The dynamic split limit.</value>
        [XmlAttribute]
        public int DynamicSplitLimit {
            get { return m_DynamicSplitLimit; }
            set {
                if (value != m_DynamicSplitLimit) {
                    m_DynamicSplitLimit = value;
                    NotifyPropertyChanged("DynamicSplitLimit");
                }
            }
        }

        /// <summary>
        /// Gets or sets a flag that determines whether to add the piece to the marker.
        /// </summary>
        /// <value>The create pieces.</value>
        [XmlAttribute]
        public bool AddPiece {
            get { return m_AddPiece; }
            set {
                if (value != m_AddPiece) {
                    m_AddPiece = value;
                    NotifyPropertyChanged("AddPiece");
                }
            }
        }

        /// <summary>
        /// Gets or sets the type of fabric to use.
        /// </summary>
        /// <value>The type of the fabric.</value>
        [XmlAttribute]
        public string FabricType {
            get { return m_FabricType; }
            set {
                if (value != m_FabricType) {
                    m_FabricType = value;
                    NotifyPropertyChanged("FabricType");
                }
            }
        }

        /// <summary>
        /// Gets or sets the shrink x adjust size.
        /// </summary>
        /// <value>The shrink x adjust size.</value>
        [XmlAttribute]
        public double ShrinkX {
            get { return m_ShrinkX; }
            set {
                if (value != m_ShrinkX) {
                    m_ShrinkX = value;
                    NotifyPropertyChanged("ShrinkX");
                }
            }
        }

        /// <summary>
        /// Gets or sets the shrink y adjust size.
        /// </summary>
        /// <value>The shrive y adjust size.</value>
        [XmlAttribute]
        public double ShrinkY {
            get { return m_ShrinkY; }
            set {
                if (value != m_ShrinkY) {
                    m_ShrinkY = value;
                    NotifyPropertyChanged("ShrinkY");
                }
            }
        }

        /// <summary>
        /// Stores the optional piece associated with this entry
        /// </summary>
        [XmlIgnore]
        public Pieces.Piece Piece {
            get { return m_Piece; }
            set {
                if (m_Piece != value) {
                    m_Piece = value;
                    NotifyPropertyChanged("Piece");
                }
            }
        }

        /// <summary>
        /// Returns the name of the pieces
        /// </summary>
        /// <returns>A <see cref="T:System.String" /> that represents this instance.</returns>
        public override string ToString() {
            return m_PieceName;
        }
    }
}
