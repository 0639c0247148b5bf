/*
 * Stores each data item of an XML storage area as its own XML file in the area's folder, and keeps
 * index.xml in that folder as the catalogue of items. Loading deserializes a single file. Saving
 * writes the item's file first, then reads the whole index, updates or adds the matching entry,
 * and writes the full index back.
 */
using System;
using System.Security.Permissions;
using System.Globalization;
using System.IO;
using System.Xml.Serialization;
using Talnonex.AccuMark;
using System.Collections.Generic;

namespace Talnonex.AccuMark.StorageAreaImpl
{
	internal class XmlDataAccessStrategy : IDataItemAccessStrategy
	{
		#region Constructor

		public XmlDataAccessStrategy(StorageArea area)
		{
            m_Area = area;
		}

		#endregion

		#region Public
        
		public AccuMarkData LoadDataItem(Type type, string itemName)
		{
            string path = m_Area.FullPath;
            // The file name is the item name, a hyphen and the CLR type name; for example, item
            // "A1" of a type named Piece gives "A1-Piece.xml". The same pattern is used when
            // saving, so both methods must agree on it.
            string itemPath = Path.Combine(path, String.Format(CultureInfo.CurrentCulture, "{0}-{1}.xml", itemName, type.Name));
            
            if (File.Exists(itemPath))
            {
                using (Stream input = File.OpenRead(itemPath))
                {
                    XmlSerializer xs = new XmlSerializer(type);
                    // The serializer is built for the requested type and the result is cast to
                    // AccuMarkData, so the type must derive from it.
                    return (AccuMarkData) xs.Deserialize(input);
                }
            }
            else
                throw new FileNotFoundException(Strings.Filenotfound, itemPath);
		}

		public AccuMarkData LoadDataItem(DataItem dataItem)
		{
			// Maps the index entry's DataType to a CLR type and reuses the name-based overload, so
			// both overloads resolve to the same file.
			return this.LoadDataItem(AccuMark.GetAccuMarkType(dataItem.DataType), dataItem.Name);
		}
		
		public void SaveDataItem(AccuMarkData dataItem, string itemName)
		{
            // Save the file.
            string path = m_Area.FullPath;
            string itemPath = Path.Combine(path, String.Format(CultureInfo.CurrentCulture, "{0}-{1}.xml", itemName, dataItem.GetType().Name));

            // The item's own Name is made to match the name used in the file name before it is
            // serialized, so the stored content and the file name agree.
            if (dataItem.Name != itemName)
				dataItem.Name = itemName;

            // FileMode.Create replaces any existing file, so saving an item twice overwrites it.
            using (Stream output = File.Open(itemPath, FileMode.Create, FileAccess.Write))
            {
                XmlSerializer serializer = new XmlSerializer(dataItem.GetType());
                serializer.Serialize(output, dataItem);
            }

			// Now update the index.
			string indexPath = Path.Combine(m_Area.FullPath, "index.xml");
			XmlSerializer xs2 = new XmlSerializer(typeof(List<DataItem>));
			List<DataItem> DataItems;
			using (Stream indexInput = File.OpenRead(indexPath))
			{
				DataItems = (List<DataItem>)xs2.Deserialize(indexInput);
			}
			
			bool foundItem = false;
			foreach (DataItem info in DataItems)
			{
				// An entry matches only when both the name and the mapped type agree, so items
				// with the same name but different types stay separate.
				if (info.Name == itemName
					&& AccuMark.GetAccuMarkType(info.DataType) == dataItem.GetType())
				{
					// The current modification stamp is moved into the Previous fields before
					// being overwritten, which keeps one level of history.
					info.PreviousModified = info.Modified;
					info.PreviousModifiedUser = info.ModifiedUser;
					info.Modified = DateTime.Now;
					info.ModifiedUser = System.Threading.Thread.CurrentPrincipal.Identity.Name;
					foundItem = true;
				}
			}
			
			// A new item gets only creation fields. The list is re-sorted with DataItemComparer
			// after the add, so the index stays in that order.
			if (!foundItem)
			{
				DataItem info = new DataItem();
				info.Name = itemName;
				info.DataType = Helpers.GetAccuMarkDataType(dataItem.GetType());
				info.Created = DateTime.Now;
				info.CreatedUser = System.Threading.Thread.CurrentPrincipal.Identity.Name;
				DataItems.Add(info);
				DataItems.Sort(new DataItemComparer());
			}

			using (Stream indexOutput = File.Open(indexPath, FileMode.Create, FileAccess.Write))
			{
				xs2.Serialize(indexOutput, DataItems);
			}
		}

		public void DeleteDataItem(DataItem dataItem)
		{
            throw new NotImplementedException();
		}

		public void DeleteDataItem(Type type, string itemName)
		{
            throw new NotImplementedException();
		}

		public void RenameDataItem(DataItem dataItem, string newName)
		{
            throw new NotImplementedException();
		}

		public void RenameDataItem(Type type, string oldName, string newName)
		{
            throw new NotImplementedException();
		}

		#endregion

		private StorageArea m_Area;
    }
}
