namespace Talnonex.AccuMark.Data.Models
{
    /// <summary>
    /// Summary description for FabricMappingCollection.
    /// </summary>
    public class FabricMappingCollection : System.ComponentModel.BindingList<FabricMapping>
    {
        /// <summary>
        /// Empty list; mappings are added by callers or by deserialization.
        /// </summary>
        public FabricMappingCollection()
        {
        }
    }
}
