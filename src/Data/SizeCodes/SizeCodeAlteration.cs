/*
 * Named alteration amount for a size code entry, serialized as XML attributes; each setter raises
 * a change notification only when the new value differs from the stored one.
 */
using System.Xml;
using System.Xml.Serialization;
using System.ComponentModel;
using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace Talnonex.AccuMark.Data.SizeCodes
{
    [XmlRoot]
    public class SizeCodeAlteration : PropertyChangedNotifier
    {
        private string m_Name = string.Empty;
        private double m_Amount;

        [XmlAttribute]
        public string Name
        {
            get { return m_Name; }
            set
            {
                if (AreStringsDifferent(value, m_Name))
                {
                    m_Name = value;
                    NotifyPropertyChanged("Name");
                }
            }
        }

        [XmlAttribute]
        public double Amount
        {
            get { return m_Amount; }
            set
            {
                // This is an exact double comparison, so 1.0 followed by 1.0000001 still counts as
                // a change and notifies.
                if (value != m_Amount)
                {
                    m_Amount = value;
                    NotifyPropertyChanged("Amount");
                }
            }
        }
    }

    /// <summary>
    /// Bindable list that SizeCodeEntry exposes as its Alteration elements.
    /// </summary>
    public class SizeCodeAlterationCollection : BindingList<SizeCodeAlteration>
    {
        public SizeCodeAlterationCollection()
        {
        }
    }
}
