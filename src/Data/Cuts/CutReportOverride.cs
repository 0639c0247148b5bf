/*
 * Holds one override record for a cut report: the piece, side, override type, size and model, all
 * as string XML attributes. Each setter stores the new text and raises the inherited
 * NotifyPropertyChanged only when AreStringsDifferent reports a change.
 * CutReportOverrideCollection is the BindingList that CutReport exposes as Overrides and writes as
 * repeated Override elements.
 */
using System.Xml.Serialization;


namespace Talnonex.AccuMark.Data.Cuts
{
	/// <summary>
    /// Represents a CutReportOverride.
	/// </summary>
    public class CutReportOverride : PropertyChangedNotifier
    {
        #region Private Variables
        /// <summary>
        /// All five fields are strings that start as null. Nothing here validates them against each
        /// other or against the report's models.
        /// </summary>
        private string m_Piece;
        private string m_LeftRight;
        private string m_OverrideType;
        private string m_Size;
        private string m_Model;
        #endregion

        #region Public Properties
        /// <summary>
        /// The name of the piece to be overridden.
        /// </summary>
        [XmlAttribute]
        public string Piece
        {
            get { return m_Piece; }
            set 
            {
                // When AreStringsDifferent reports no difference, the stored piece name and
                // listeners are left alone.
                if (AreStringsDifferent(value, m_Piece))
                {
                    m_Piece = value;
                    this.NotifyPropertyChanged("Piece");
                }
            }
        }

        /// <summary>
        /// L (left) or R (right).
        /// </summary>
        [XmlAttribute]
        public string LeftRight
        {
            get { return m_LeftRight; }
            set 
            {
                // The side is not restricted to L or R. Any string, such as "X", is stored and
                // notified like a valid one.
                if (AreStringsDifferent(value, m_LeftRight))
                {
                    m_LeftRight = value;
                    this.NotifyPropertyChanged("LeftRight");
                }
            }
        }

        /// <summary>
        /// Net or Grain.
        /// </summary>
        [XmlAttribute]
        public string OverrideType
        {
            get { return m_OverrideType; }
            set 
            {
                // Net and Grain are the described values, but the setter accepts any text.
                if (AreStringsDifferent(value, m_OverrideType))
                {
                    m_OverrideType = value;
                    this.NotifyPropertyChanged("OverrideType");
                }
            }
        }

        /// <summary>
        /// The size.
        /// </summary>
        [XmlAttribute]
        public string Size
        {
            get { return m_Size; }
            set 
            {
                if (AreStringsDifferent(value, m_Size))
                {
                    m_Size = value;
                    this.NotifyPropertyChanged("Size");
                }
            }
        }

        /// <summary>
        /// The name of the model.
        /// </summary>
        [XmlAttribute]
        public string Model
        {
            get { return m_Model; }
            set 
            {
                // The model name is a free string matched to nothing in this code, so a name that
                // appears in no order model is still stored.
                if (AreStringsDifferent(value, m_Model))
                {
                    m_Model = value;
                    this.NotifyPropertyChanged("Model");
                }
            }
        }
        #endregion
    }


	/// <summary>
    /// Represents a CutReportOverride collection.
	/// </summary>
    public class CutReportOverrideCollection : System.ComponentModel.BindingList<CutReportOverride>
    {
    }
}
