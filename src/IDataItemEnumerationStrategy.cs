using System;

namespace Talnonex.AccuMark
{
    /// <summary>
    /// Only used for AMD and XML storage areas. Model DB has its own enumeration stategy
    /// because it queries data.
    /// </summary>
    public interface IDataItemEnumerationStrategy
    {
        DataItemCollection DataItems { get; }
        DataItemCollection DataItemsOfType(AccuMarkDataType type);
        /// <summary>
        /// Raised when DataItems changes, so lists obtained earlier from DataItemsOfType may be out
        /// of date.
        /// </summary>
        event EventHandler DataItemCollectionChanged;
        void Refresh();
    }
}
