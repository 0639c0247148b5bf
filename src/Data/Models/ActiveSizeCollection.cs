namespace Talnonex.AccuMark.Data.Models
{
    /// <summary>
    /// BindingList raises ListChanged whenever sizes are added or removed.
    /// </summary>
    public class ActiveSizeCollection : System.ComponentModel.BindingList<ActiveSize>
    {
        /// <summary>
        /// Initializes a new instance of the ActiveSizeCollection class.
        /// </summary>
        public ActiveSizeCollection()
        {
        }
    }
}
