/*
 * Holds the list of cut-down index records for a marker, serialized as repeated cutdownindices
 * elements. IndexesA and Indexes return one shared collection created on first read, and any
 * change to it is reported as a change of Indexes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;

namespace Talnonex.AccuMark.Data.Markers
{
    public class CutDown : PropertyChangedNotifier
    {
        #region Public Properties

        /// <summary>
        /// Untyped view for XmlSerializer, which fills this get-only list by adding each
        /// cutdownindices element as a CutDownIndexData.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement(ElementName = "cutdownindices", Type = typeof(CutDownIndexData))]
        [Browsable(false)]
        public System.Collections.IList IndexesA
        {
            get
            {
                // Lazy creation shared with Indexes; the handler is attached once, by whichever
                // getter runs first.
                if (m_IndexRecords == null)
                {
                    m_IndexRecords = new CutDownIndexDataCollection();
                    m_IndexRecords.ListChanged += IndexRecordsListChanged;
                }
                return m_IndexRecords;
            }

        }

        [XmlIgnore]
        public CutDownIndexDataCollection Indexes
        {
            get
            {
                if (m_IndexRecords == null)
                {
                    m_IndexRecords = new CutDownIndexDataCollection();
                    m_IndexRecords.ListChanged += IndexRecordsListChanged;
                }
                return m_IndexRecords;
            }
        }

        #endregion

        #region Private Methods

        private void IndexRecordsListChanged(object sender, ListChangedEventArgs e)
        {
            NotifyPropertyChanged(nameof(Indexes));
        }

        #endregion

        #region Fields

        private CutDownIndexDataCollection m_IndexRecords;

        #endregion
    }
}
