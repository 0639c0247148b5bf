using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Talnonex.AccuMark.Data.Models {
    /// <summary>
    /// Represents a model's option and its entries.
    /// </summary>
    [Serializable]
    public class ModelOption : PropertyChangedNotifier {

        private ModelEntryCollection m_Entries;

        private string m_Name = string.Empty;

        public ModelOption() {
        }

        public ModelOption(string name) {
            m_Name = NameChecker.CheckModelOptionName(name);
        }

        /// <summary>
        /// Gets or sets the name of the model option.
        /// </summary>
        /// <value>The name.</value>
        [XmlAttribute]
        public string Name {
            get { return m_Name; }
            set {
                if (AreStringsDifferent(value, m_Name)) {
                    m_Name = NameChecker.CheckModelOptionName(value);
                    NotifyPropertyChanged("Name");
                }
            }
        }

        /// <summary>
        /// Gets the collection of model entries.
        /// </summary>
        /// <value>The entries.</value>
        [XmlElement("Entry")]
        public ModelEntryCollection Entries {
            get {
                if (m_Entries == null) {
                    m_Entries = new ModelEntryCollection();
                    m_Entries.ListChanged += EntriesListChanged;
                }

                return m_Entries;
            }
        }

        void EntriesListChanged(object sender, ListChangedEventArgs e) {
            NotifyPropertyChanged("Entries");
        }

        /// <summary>
        /// Returns an option's name.
        /// </summary>
        /// <returns>A <see cref="System.String"/> that represents this instance.</returns>
        public override string ToString() {
            return m_Name;
        }
    }
}
