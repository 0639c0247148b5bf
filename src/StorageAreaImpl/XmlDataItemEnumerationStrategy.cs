/*
 * Provides the catalogue of a storage area's XML items by reading index.xml from the area folder.
 * The result is cached in m_DataItemCollection until Refresh clears it. DataItemsOfType filters
 * that cached catalogue into a new collection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Talnonex.AccuMark;
using System.Diagnostics;

namespace Talnonex.AccuMark.StorageAreaImpl
{
	internal class XmlDataItemEnumerationStrategy : IDataItemEnumerationStrategy
	{
		#region Constructors

		public XmlDataItemEnumerationStrategy(StorageArea area)
		{
			m_Area = area;
		}

		#endregion

		#region IDataItemEnumerationStrategy Members

		public DataItemCollection DataItems
		{
			get
			{
				// Loads only on first access or after Refresh. A missing index gives an empty
				// collection and raises no event.
				if (m_DataItemCollection == null)
				{
					string path = Path.Combine(m_Area.FullPath, "index.xml");

                    if (File.Exists(path))
                    {
                        using (Stream input = File.OpenRead(path))
                        {
                            XmlSerializer xs = new XmlSerializer(typeof(List<DataItem>));
                            try
                            {
                                List<DataItem> DataItems = (List<DataItem>)xs.Deserialize(input);
                                m_DataItemCollection = new DataItemCollection(DataItems);
                            }
                            catch (Exception ex)
                            {
                                // The error is traced and rethrown, and the cache stays null, so
                                // the next access tries the read again.
                                Trace.WriteLine(ex.Message);
                                throw;
                            }
                        }

                        // The change event fires only after a successful read of an existing index
                        // file.
                        if (DataItemCollectionChanged != null)
                            DataItemCollectionChanged(this, EventArgs.Empty);
                    }
                    else
                        m_DataItemCollection = new DataItemCollection();
				}
				
				return m_DataItemCollection;
			}
		}

		public event EventHandler DataItemCollectionChanged;

		public void Refresh()
		{
			m_DataItemCollection = null;
			// Reading the property straight away reloads the index, so subscribers get
			// DataItemCollectionChanged as part of Refresh.
			DataItemCollection items = DataItems;
		}

		public DataItemCollection DataItemsOfType(AccuMarkDataType type)
		{
			DataItemCollection items = this.DataItems;
			List<DataItem> itemList = new List<DataItem>();

			foreach (DataItem item in items)
			{
				if (item.DataType == type)
					itemList.Add(item);
			}

			// Returns a new collection, so changes to it do not touch the cached one.
			return new DataItemCollection(itemList);
		}
		
		#endregion

		#region Private


		private StorageArea m_Area;
		private DataItemCollection m_DataItemCollection;

		#endregion
    }
}
