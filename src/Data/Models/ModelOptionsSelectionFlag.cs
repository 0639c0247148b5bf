namespace Talnonex.AccuMark.Data.Models
{
    /// <summary>
    /// Specifies the type of pieces to be selected from the Model Selection dialog.
    /// </summary>
    public enum ModelOptionsSelectionFlag
    {
        /// <summary>
        /// None is 0, so an unset field selects no piece type; All is 1.
        /// </summary>
        None,

        /// <summary>
        /// All piece types.
        /// </summary>
        All,

        /// <summary>
        /// Default pieces.
        /// </summary>
        Default,

        /// <summary>
        /// Selected pieces from a list.
        /// </summary>
        Listed
    }
}
