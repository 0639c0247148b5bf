/*
 * Holds a repeat and an offset as two doubles, both starting at zero and written as XML
 * attributes; each setter raises PropertyChanged only when the new value differs.
 */
using System.Xml.Serialization;

namespace Talnonex.AccuMark.Data.Orders
{
    public class OrderMatchingAxis : PropertyChangedNotifier
    {
        public OrderMatchingAxis()
        {
        }

        /// <summary>
        /// Copies both values into the fields directly, so no change notification is raised for the
        /// copy.
        /// </summary>
        public OrderMatchingAxis(OrderMatchingAxis orderMatchingAxis)
        {
            m_Repeat = orderMatchingAxis.Repeat;
            m_Offset = orderMatchingAxis.Offset;
        }

        [XmlAttribute()]
        public double Repeat
        {
            get
            {
                return this.m_Repeat;
            }
            set
            {
                // Compared with !=, so setting the same number again raises nothing.
                if (value != this.m_Repeat)
                {
                    m_Repeat = value;
                    NotifyPropertyChanged("Repeat");
                }
            }
        }

        [XmlAttribute()]
        public double Offset
        {
            get
            {
                return this.m_Offset;
            }
            set
            {
                if (value != this.m_Offset)
                {
                    m_Offset = value;
                    NotifyPropertyChanged("Offset");
                }
            }
        }
        double m_Repeat = 0.0;
        double m_Offset = 0.0;
    }
}
