namespace Talnonex.AccuMark.Data.NotchEnvironments
{
    /// <summary>
    /// Summary description for NotchDefinitionCollection.
    /// </summary>
    public class NotchDefinitionCollection : System.ComponentModel.BindingList<NotchDefinition>
    {
        /// <summary>
        /// Empty list; NotchEnvironment attaches its change handler when it creates one.
        /// </summary>
        public NotchDefinitionCollection()
        {
        }
    }
}
