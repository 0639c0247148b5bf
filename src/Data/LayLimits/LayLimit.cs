/*
 * Holds one lay limit record: two short comments, a fabric spread and bundling choice, and a list
 * of entries, written to XML as attributes plus repeated Entry elements. Each setter raises a
 * notification named after its property, and the record listens to its own entries list so any
 * change there is re-raised as "Entries".
 */
using System;
using System.ComponentModel;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using System.Xml.Serialization;

namespace Talnonex.AccuMark.Data.LayLimits {

    [Serializable]
    [XmlRoot()]
    public class LayLimit : AccuMarkData  {
        private string m_Comment1 = string.Empty;
        private string m_Comment2 = string.Empty;
        private LayLimitFabricSpread m_Spread;
        private LayLimitBundling m_Bundling;
        private LayLimitEntryCollection m_Entries;

        /// <summary>
        /// The 20-character limit is not enforced here: a longer value is stored and is only
        /// flagged when Enterprise Library validation is run. Null becomes an empty string, so the
        /// comment is never null, and "Comment1" is raised even when it was already empty.
        /// </summary>
        [XmlAttribute()]
        [StringLengthValidator(20)]
        public string Comment1 {
            get { return m_Comment1; }
            set {
                if (value == null) {
                    m_Comment1 = string.Empty;
                    NotifyPropertyChanged("Comment1");
                } else if (AreStringsDifferent(value, m_Comment1)) {
                    m_Comment1 = value;
                    NotifyPropertyChanged("Comment1");
                }
            }
        }

        [XmlAttribute()]
        [StringLengthValidator(20)]
        public string Comment2 {
            get { return m_Comment2; }
            set {
                if (value == null) {
                    m_Comment2 = string.Empty;
                    NotifyPropertyChanged("Comment2");
                } else if (AreStringsDifferent(value, m_Comment2)) {
                    m_Comment2 = value;
                    NotifyPropertyChanged("Comment2");
                }
            }
        }

        [XmlAttribute()]
        public LayLimitFabricSpread Spread {
            get { return m_Spread; }
            set {
                if (value != m_Spread) {
                    m_Spread = value;
                    NotifyPropertyChanged("Spread");
                }
            }
        }

        [XmlAttribute()]
        public LayLimitBundling Bundling {
            get { return m_Bundling; }
            set {
                if (value != m_Bundling) {
                    m_Bundling = value;
                    NotifyPropertyChanged("Bundling");
                }
            }
        }

        [XmlElement("Entry")]
        public LayLimitEntryCollection Entries {
            // Created on first read and subscribed at once. With no setter, XmlSerializer fills
            // the collection through this getter, so the handler is attached before any entry is
            // added.
            get {
                if (m_Entries == null) {
                    m_Entries = new LayLimitEntryCollection();
                    m_Entries.ListChanged += EntriesListChanged;
                }

                return m_Entries;
            }
        }

        void EntriesListChanged(object sender, ListChangedEventArgs e) {
            NotifyPropertyChanged("Entries");
        }
    }
}
