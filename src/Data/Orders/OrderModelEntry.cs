/*
 * Holds one entry of an order model: size and related size names, a quantity, a piece direction,
 * an optional message and batch image, and a colorway, each written as an XML attribute. Setters
 * raise PropertyChanged only on a real change. Most strings map null to the empty string, but
 * Message and BatchImage keep null. For those two an unset value and an empty one differ, and a
 * null value is left out of the XML.
 */
using System.Xml.Serialization;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace Talnonex.AccuMark.Data.Orders
{
    public class OrderModelEntry : PropertyChangedNotifier
    {
        public OrderModelEntry()
        {
        }

        /// <summary>
        /// Copies every value into the fields directly, so no PropertyChanged is raised and nulls
        /// in Message and BatchImage stay null; the source must not be null.
        /// </summary>
        public OrderModelEntry(OrderModelEntry orderModelEntry)
        {
            m_Size = orderModelEntry.Size;
            m_HalfPiece = orderModelEntry.HalfPiece;
            m_CutDown = orderModelEntry.CutDown;
            m_BaseSize = orderModelEntry.BaseSize;
            m_Direction = orderModelEntry.PieceDirection;
            m_Quantity = orderModelEntry.Quantity;
            m_Message = orderModelEntry.Message;
            m_BatchImage = orderModelEntry.BatchImage;
            m_Colorway = orderModelEntry.Colorway;
        }

        [XmlAttribute()]
        [StringLengthValidator(30)]
        public string Size
        {
            get
            {
                return this.m_Size;
            }
            set
            {
                // A non-null value is stored only when AreStringsDifferent reports a change; null
                // becomes the empty string and notifies only if the field wasn't already empty.
                // CutDown, HalfPiece, BaseSize and Colorway follow the same rule.
                if (value != null && AreStringsDifferent(value, this.m_Size))
                {
                    m_Size = value;
                    NotifyPropertyChanged("Size");
                }
                else if (value == null && this.m_Size != string.Empty)
                {
                    m_Size = string.Empty;
                    NotifyPropertyChanged("Size");
                }
            }
        }
        string m_Size = string.Empty;

        /// <summary>
        /// The range is 0 and up with no upper bound, so negative quantities fail validation; the
        /// setter still accepts them and only a validation pass reports them.
        /// </summary>
        [XmlAttribute()]
        [RangeValidator(0, RangeBoundaryType.Inclusive, int.MaxValue, RangeBoundaryType.Ignore)]
        public int Quantity
        {
            get
            {
                return this.m_Quantity;
            }
            set
            {
                if (value != this.m_Quantity)
                {
                    m_Quantity = value;
                    NotifyPropertyChanged("Quantity");
                }
            }
        }
        int m_Quantity;

        [XmlAttribute()]
        [StringLengthValidator(30)]
        public string CutDown
        {
            get
            {
                return this.m_CutDown;
            }
            set
            {
                if (value != null && AreStringsDifferent(value, this.m_CutDown))
                {
                    m_CutDown = value;
                    NotifyPropertyChanged("CutDown");
                }
                else if (value == null && this.m_CutDown != string.Empty)
                {
                    m_CutDown = string.Empty;
                    NotifyPropertyChanged("CutDown");
                }
            }
        }
        string m_CutDown = string.Empty;

        [XmlAttribute()]
        [StringLengthValidator(30)]
        public string HalfPiece
        {
            get
            {
                return this.m_HalfPiece;
            }
            set
            {
                if (value != null && AreStringsDifferent(value, this.m_HalfPiece))
                {
                    m_HalfPiece = value;
                    NotifyPropertyChanged("HalfPiece");
                }
                else if (value == null && this.m_HalfPiece != string.Empty)
                {
                    m_HalfPiece = string.Empty;
                    NotifyPropertyChanged("HalfPiece");
                }
            }
        }
        string m_HalfPiece = string.Empty;

        [XmlAttribute()]
        [StringLengthValidator(30)]
        public string BaseSize
        {
            get
            {
                return this.m_BaseSize;
            }
            set
            {
                if (value != null && AreStringsDifferent(value, this.m_BaseSize))
                {
                    m_BaseSize = value;
                    NotifyPropertyChanged("BaseSize");
                }
                else if (value == null && this.m_BaseSize != string.Empty)
                {
                    m_BaseSize = string.Empty;
                    NotifyPropertyChanged("BaseSize");
                }
            }
        }
        string m_BaseSize = string.Empty;

        [XmlAttribute()]
        public EntryDirection PieceDirection
        {
            get
            {
                return this.m_Direction;
            }
            set
            {
                if (value != this.m_Direction)
                {
                    m_Direction = value;
                    NotifyPropertyChanged("PieceDirection");
                }
            }
        }
        /// <summary>
        /// Starts at the enum's zero value until set.
        /// </summary>
        EntryDirection m_Direction;

        /// <summary>
        /// The Or composition makes Message valid when it is null or when it has at most 20
        /// characters, since the negated NotNullValidator passes only for null.
        /// </summary>
        [XmlAttribute()]
        [ValidatorComposition(CompositionType.Or)]
        [NotNullValidator(Negated = true)]
        [StringLengthValidator(20)]
        public string Message
        {
            get
            {
                return this.m_Message;
            }
            set
            {
                if (value != null && AreStringsDifferent(value, this.m_Message))
                {
                    m_Message = value;
                    NotifyPropertyChanged("Message");
                }
                else if (value == null && this.m_Message != null)
                {
                    // Unlike the other strings, null is kept as null; it notifies only when the
                    // field held a value before. Example: "A" then null stores null and notifies;
                    // null again does nothing.
                    m_Message = null;
                    NotifyPropertyChanged("Message");
                }
            }
        }
        /// <summary>
        /// Starts null, so a new entry has no message and no Message attribute is written.
        /// </summary>
        string m_Message;

        [XmlAttribute()]
        [StringLengthValidator(256)]
        public string BatchImage
        {
            get
            {
                return this.m_BatchImage;
            }
            set
            {
                if (value != null && AreStringsDifferent(value, this.m_BatchImage))
                {
                    m_BatchImage = value;
                    NotifyPropertyChanged("BatchImage");
                }
                else if (value == null && this.m_BatchImage != null)
                {
                    // BatchImage follows Message: null is stored as null, and unlike the model's
                    // BatchImage it carries no NotNullValidator.
                    m_BatchImage = null;
                    NotifyPropertyChanged("BatchImage");
                }
            }
        }
        string m_BatchImage;

        /// <summary>
        /// Colorway allows up to 50 characters, more than the 30 allowed for the size strings.
        /// </summary>
        [XmlAttribute()]
        [StringLengthValidator(50)]
        public string Colorway
        {
            get
            {
                return this.m_Colorway;
            }
            set
            {
                if (value != null && AreStringsDifferent(value, this.m_Colorway))
                {
                    m_Colorway = value;
                    NotifyPropertyChanged("Colorway");
                }
                else if (value == null && this.m_Colorway != string.Empty)
                {
                    m_Colorway = string.Empty;
                    NotifyPropertyChanged("Colorway");
                }
            }
        }
        string m_Colorway = string.Empty;
    }
}
