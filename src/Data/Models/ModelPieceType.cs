namespace Talnonex.AccuMark.Data.Models
{
    /// <summary>
    /// The ModelPieceType attribute provide various types of pieces in a model.
    /// </summary>
    public enum ModelPieceType
    {
        /// <summary>
        /// Unknown is 0, the value of a field that is never set.
        /// </summary>
        Unknown,
        Normal,
        Paste,
    }
}
