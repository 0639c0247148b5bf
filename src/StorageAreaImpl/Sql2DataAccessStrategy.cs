/*
 * Ties the SQL data-item access contract to one storage area by recording the area passed to the
 * constructor. The operations follow IDataItemAccessStrategy: loading, saving, deleting and
 * renaming items. Each of load, delete and rename comes in two forms. One identifies the item by a
 * DataItem index entry, and the other by a CLR type plus an item name.
 */
using System;
using System.Security.Permissions;

namespace Talnonex.AccuMark.StorageAreaImpl
{
	internal sealed class Sql2DataAccessStrategy : IDataItemAccessStrategy
	{
        /// <summary>
        /// The storage area this strategy was created for, set once in the constructor.
        /// </summary>
        private StorageArea m_Area;
        
        internal Sql2DataAccessStrategy(StorageArea area)
		{
            m_Area = area;
        }													  

		#region IDataItemAccessStrategy Members

		public AccuMarkData LoadDataItem(Type type, string itemName)
		{
            throw new NotImplementedException();
		}

		public AccuMarkData LoadDataItem(DataItem dataItem)
		{
            throw new NotImplementedException();
		}

		public void SaveDataItem(AccuMarkData dataItem, string itemName)
		{
            throw new NotImplementedException();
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
    }
}
