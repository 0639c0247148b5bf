using System.ComponentModel;
using System.Xml.Serialization;

namespace Talnonex.AccuMark.Data.NotchEnvironments
{
    /// <summary>
    /// Class NotchEnvironment.
    /// </summary>
    [XmlRoot]
    public class NotchEnvironment : AccuMarkData
    {
        #region Private Data Members

        /// <summary>
        /// Null until NotchDefinitions is first read.
        /// </summary>
        private NotchDefinitionCollection m_NotchDefinitions = null;
        #endregion

        #region Accessors/Mutators

        /// <summary>
        /// Gets the notch definitions of this notch environment.
        /// </summary>
        /// <value>The notch definitions.</value>
        [XmlElement("NotchDefinition")]
        public NotchDefinitionCollection NotchDefinitions
        {
            get
            {
                // The getter is the only place the list is created and its handler attached, and
                // only once. XmlSerializer fills this read-only collection through the getter, so
                // deserialized definitions land in the list that carries the handler.
                if (this.m_NotchDefinitions == null)
                {
                    this.m_NotchDefinitions = new NotchDefinitionCollection();
                    this.m_NotchDefinitions.ListChanged += new System.ComponentModel.ListChangedEventHandler(NotchDefinitionsListChanged);
                }
                return this.m_NotchDefinitions;
            }
        }
        #endregion

        #region Functions
        
        /// <summary>
        /// Handles the event for updating the notch list
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NotchDefinitionsListChanged(object sender, ListChangedEventArgs e)
        {
            // Every list change, including an edit to one definition, surfaces as a single
            // NotchDefinitions property change.
            NotifyPropertyChanged("NotchDefinitions");
        }

        #endregion
    }
}
