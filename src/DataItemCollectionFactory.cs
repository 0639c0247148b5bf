/*
 * Public way to wrap an existing list in a DataItemCollection, whose constructors are internal.
 */
using System.Collections.ObjectModel;

namespace Talnonex.AccuMark
{
	public static class DataItemCollectionFactory
	{
		public static DataItemCollection CreateDataItemCollection(Collection<DataItem> items)
		{
			return new DataItemCollection(items);
		}
	}
}
