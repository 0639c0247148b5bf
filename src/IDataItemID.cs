namespace Talnonex.AccuMark
{
    /// <summary>
    /// Identity is DbVersion, Name and DataType taken together, not the name alone.
    /// </summary>
    public interface IDataItemID
    {
        // unique identifier for data item that will look at any storage area
        // and know if it is the same.
        int DbVersion { get; }
        string Name { get; }
        AccuMarkDataType DataType { get; }
    }
}
