/*
 * Declares how data items are loaded, saved, deleted and renamed; load, delete and rename each
 * accept either a DataItem or a type plus item name.
 */
using System;

namespace Talnonex.AccuMark
{
    public interface IDataItemAccessStrategy
    {
        AccuMarkData LoadDataItem(System.Type type, string itemName);
        AccuMarkData LoadDataItem(DataItem dataItem);
        void SaveDataItem(AccuMarkData dataItem, string itemName);
        void DeleteDataItem(DataItem dataItem);
        void DeleteDataItem(System.Type type, string itemName);
        void RenameDataItem(DataItem dataItem, string newName);
        void RenameDataItem(System.Type type, string oldName, string newName);
    }
}
