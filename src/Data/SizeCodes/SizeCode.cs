/*
 * Size code data item that owns a list of entries and can load itself from a storage area. The
 * entry list is built on first access and wired so that any change in it is re-raised as a change
 * of the Entries property.
 */
using System.Xml;
using System.Xml.Serialization;
using System.ComponentModel;

namespace Talnonex.AccuMark.Data.SizeCodes
{
    [XmlRoot]
    public class SizeCode : AccuMarkData
    {
        private SizeCodeEntryCollection m_Entries;

        /// <summary>
        /// Gets the sizeCode's entries.
        /// </summary>
        [XmlElement("Entry", typeof(SizeCodeEntry))]
        public SizeCodeEntryCollection Entries
        {
            get
            {
                // Created only once, so the handler is attached exactly one time and later reads
                // reuse the same list.
                if (m_Entries == null)
                {
                    m_Entries = new SizeCodeEntryCollection();
                    m_Entries.ListChanged += new ListChangedEventHandler(EntriesListChanged);
                }
                return m_Entries;
            }
        }

        public static SizeCode LoadSizeCode(string sizeCodeName, string device, string area)
        {
            SizeCode sizeCode = null;
            // Every exception, from locating the area or from loading the item, is swallowed, so
            // callers get null and must check for it.
            try
            {
                StorageArea storageArea = AccuMark.GetStorageArea(device, area);
                sizeCode = storageArea.LoadTypedDataItem<SizeCode>(new DataItem(storageArea.DbVersion, sizeCodeName, AccuMarkDataType.SizeCode));
            }
            catch
            {
            }
            return sizeCode;
        }
        #region Private Methods

        /// <summary>
        /// Gets executed whenever a child object of the collection changes.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EntriesListChanged(object sender, ListChangedEventArgs e)
        {
            NotifyPropertyChanged("Entries");
        }
        #endregion
    }
}
