/*
 * Holds one size name, written as the Name attribute of a Size element. Unlike the order types,
 * the setter has no null check, so null is passed to AreStringsDifferent and stored as given if it
 * reports a change.
 */
using System.Xml.Serialization;
namespace Talnonex.AccuMark.Data.PiecePlotEnvironments
{
    [XmlRootAttribute("Size")]
    public class PiecePlotEnvironmentSize : PropertyChangedNotifier
    {
        [XmlAttribute()]
        public string Name
        {
            get
            {
                return this.m_Name;
            }
            set
            {
                if (AreStringsDifferent(value, this.m_Name))
                {
                    this.m_Name = value;
                    NotifyPropertyChanged("Name");
                }
            }
        }
        string m_Name = string.Empty;
    }
}
