/*
 * Exposes a list of DataItem read-only to callers, with a copy to an array and a grouping by data
 * type. Both constructors are internal, so outside code gets instances through
 * DataItemCollectionFactory.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Talnonex.AccuMark
{
	public class DataItemCollection : ReadOnlyCollection<DataItem>
	{
		/// <summary>
		/// Wraps the given collection without copying, so later changes made through that
		/// collection show in this one.
		/// </summary>
		internal DataItemCollection(Collection<DataItem> items)
			: base(items)
		{

		}
		internal DataItemCollection()
			: base(new Collection<DataItem>())
		{

		}

		public DataItem[] ToArray()
		{
			var items = new DataItem[Count];
			CopyTo(items, 0);
			return items;
		}

		public Dictionary<AccuMarkDataType, DataItemCollection> ToDictionary()
		{
			var dict = new Dictionary<AccuMarkDataType, DataItemCollection>();

			// Grouping keeps each item's original order within its type. Example: items A (type
			// X), B (type Y), C (type X) give X → [A, C] and Y → [B]; an empty collection gives an
			// empty dictionary.
			foreach (var item in Items)
			{
				DataItemCollection items;
				if (!dict.TryGetValue(item.DataType, out items))
				{
					dict[item.DataType] = new DataItemCollection(new Collection<DataItem> { item });
				}
				else
				{
					// The protected Items of another instance is reachable here because the access
					// is from within the same class; adding through it goes past the read-only
					// wrapper.
					items.Items.Add(item);
				}
			}
			return dict;
		}
	}
}
