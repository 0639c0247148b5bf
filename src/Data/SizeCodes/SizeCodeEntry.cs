/*
 * Size code entry pairing an actual size with an ordered size, plus a list of alterations. The
 * size setters notify only on real changes. The alteration list is built on first access and
 * forwards every list change as a change of the Alterations property, the same way SizeCode
 * handles its entries.
 */
using System.Xml;
using System.Xml.Serialization;
using System.ComponentModel;
using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace Talnonex.AccuMark.Data.SizeCodes
{
    [XmlRoot]
    public class SizeCodeEntry : PropertyChangedNotifier
    {
        private string m_ActualSize = string.Empty;
        private string m_OrderedSize = string.Empty;
        /// <summary>
        /// Stays null until Alterations is first read, so code inside the class should go through
        /// the property rather than this field.
        /// </summary>
        private SizeCodeAlterationCollection m_Alterations;

        [XmlAttribute]
        public string ActualSize
        {
            get { return m_ActualSize; }
            set
            {
                if (AreStringsDifferent(value, m_ActualSize))
                {
                    m_ActualSize = value;
                    NotifyPropertyChanged("ActualSize");
                }
            }
        }

        [XmlAttribute]
        public string OrderedSize
        {
            get { return m_OrderedSize; }
            set
            {
                if (AreStringsDifferent(value, m_OrderedSize))
                {
                    m_OrderedSize = value;
                    NotifyPropertyChanged("OrderedSize");
                }
            }
        }

        /// <summary>
        /// Gets the Alterations for this SYSTEM_SIZE_CODE_ENTRY_ITEM row.
        /// </summary>
        [XmlElement("Alteration", typeof(SizeCodeAlteration))]
        public SizeCodeAlterationCollection Alterations
        {
            get
            {
                if (m_Alterations == null)
                {
                    m_Alterations = new SizeCodeAlterationCollection();
                    // Subscribed once at creation, so adding, removing or resetting alterations
                    // all funnel into AlterationsListChanged.
                    m_Alterations.ListChanged += new ListChangedEventHandler(AlterationsListChanged);
                }
                return m_Alterations;
            }
        }

        #region Private Methods

        /// <summary>
        /// Gets executed whenever a child object of the collection changes.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AlterationsListChanged(object sender, ListChangedEventArgs e)
        {
            // Every kind of list change, including item changes, is reported under the single
            // property name Alterations, with no detail of which alteration was affected.
            NotifyPropertyChanged("Alterations");
        }
        #endregion
    }

    public class SizeCodeEntryCollection : BindingList<SizeCodeEntry>
    {
        public SizeCodeEntryCollection()
        {
        }
    }
}
