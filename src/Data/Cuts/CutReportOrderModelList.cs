/*
 * Holds one size entry in a model's size list: a size, quantity, cutdown, halfpiece, base size and
 * direction, each written as an XML attribute. Each setter stores the value and raises the
 * inherited NotifyPropertyChanged only when it differs from the stored one.
 * CutReportOrderModelListCollection is the BindingList that CutReportOrderModel exposes as Lists
 * and serializes as repeated ModelList elements.
 */
using System.Xml.Serialization;


namespace Talnonex.AccuMark.Data.Cuts
{
	/// <summary>
    /// Represents a CutReportOrderModelList.
	/// </summary>
    public class CutReportOrderModelList : PropertyChangedNotifier
    {
        #region Private Variables
        /// <summary>
        /// Fields start as null strings and zero shorts. Nothing links Size to BaseSize, so each is
        /// set and notified on its own.
        /// </summary>
        private string m_Size;
        private short m_Quantity;
        private string m_Cutdown;
        private string m_Halfpiece;
        private string m_BaseSize;
        private short m_Direction;
        #endregion

        #region Public Properties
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
        /// The quantity.
        /// </summary>
        [XmlAttribute("Quant")]
        public short Quantity
        {
            // Written to XML as Quant but notified as "Quantity". Quantity is a short, so negative
            // values and zero are stored without a check.
            get { return m_Quantity; }
            set 
            {
                if (value != m_Quantity)
                {
                    m_Quantity = value;
                    this.NotifyPropertyChanged("Quantity");
                }
            }
        }

        /// <summary>
        /// The cutdown.
        /// </summary>
        [XmlAttribute]
        public string Cutdown
        {
            get { return m_Cutdown; }
            set 
            {
                // Cutdown and Halfpiece are opaque strings. They are stored unchanged and compared
                // through AreStringsDifferent to decide whether to notify.
                if (AreStringsDifferent(value, m_Cutdown))
                {
                    m_Cutdown = value;
                    this.NotifyPropertyChanged("Cutdown");
                }
            }
        }

        /// <summary>
        /// The halfpiece.
        /// </summary>
        [XmlAttribute]
        public string Halfpiece
        {
            get { return m_Halfpiece; }
            set 
            {
                if (AreStringsDifferent(value, m_Halfpiece))
                {
                    m_Halfpiece = value;
                    this.NotifyPropertyChanged("Halfpiece");
                }
            }
        }

        /// <summary>
        /// The base size.
        /// </summary>
        [XmlAttribute]
        public string BaseSize
        {
            get { return m_BaseSize; }
            set 
            {
                if (AreStringsDifferent(value, m_BaseSize))
                {
                    m_BaseSize = value;
                    this.NotifyPropertyChanged("BaseSize");
                }
            }
        }

        /// <summary>
        /// The direction.
        /// </summary>
        [XmlAttribute]
        public short Direction
        {
            get { return m_Direction; }
            set
            {
                // Direction is a plain short with no fixed set of allowed values in this code. Any
                // change from the stored number raises one "Direction" notification.
                if (value != m_Direction)
                {
                    m_Direction = value;
                    this.NotifyPropertyChanged("Direction");
                }
            }
        }
        #endregion
    }


	/// <summary>
    /// Represents a CutReportOrderModelList collection.
	/// </summary>
    public class CutReportOrderModelListCollection : System.ComponentModel.BindingList<CutReportOrderModelList>
    {
    }
}
