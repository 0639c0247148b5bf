namespace Talnonex.AccuMark.Data.Models
{
    /// <summary>
    /// Specifies the type of model entry.
    /// </summary>
    public enum ModelEntryOperation
    {
        /// <summary>
        /// Specifies the type of model to be added.
        /// </summary>
        Add,
        /// <summary>
        /// Specifies the type of model to be removed.
        /// </summary>
        Remove
    }
}
