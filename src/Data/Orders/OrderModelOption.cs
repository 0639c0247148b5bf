/*
 * Holds one named option of an order model, written as a Name attribute limited to six characters;
 * the setter turns null into the empty string and notifies only on a real change.
 */
using System.Xml.Serialization;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace Talnonex.AccuMark.Data.Orders
{
    public class OrderModelOption : PropertyChangedNotifier
    {
        public OrderModelOption()
        {
        }

        /// <summary>
        /// Copies through the setter, so the copy's name follows the same null rule.
        /// </summary>
        public OrderModelOption(OrderModelOption orderModelOption)
        {
            Name = orderModelOption.Name;
        }

        [XmlAttribute()]
        [StringLengthValidator(6)]
        public string Name
        {
            get
            {
                return this.m_Name;
            }
            set
            {
                if (value != null && AreStringsDifferent(value, this.m_Name))
                {
                    m_Name = value;
                    NotifyPropertyChanged("Name");
                }
                else if (value == null && this.m_Name != string.Empty)
                {
                    m_Name = string.Empty;
                    NotifyPropertyChanged("Name");
                }
            }
        }
        string m_Name = string.Empty;

        /// <summary>
        /// Returns the name, empty rather than null when unset.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }
}
