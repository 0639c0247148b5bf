/*
 * Pairs a bundle index with a piece index, written as bundleindex and pieceindex XML elements.
 * Each setter reports a property change when it gets a new value.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;

namespace Talnonex.AccuMark.Data.Markers
{
    public class CutDownIndexData : PropertyChangedNotifier
    {
        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to create records while
        /// reading; both indexes then start at 0.
        /// </summary>
        public CutDownIndexData() { }

        public CutDownIndexData(Int16 bundleIndex, Int16 pieceIndex)
        {
            // The fields are set directly here, so construction raises no change notifications.
            m_BundleIndex = bundleIndex;
            m_PieceIndex = pieceIndex;
        }

        #region Public Properties

        [XmlElement("bundleindex")]
        public Int16 Bundle
        {
            get
            {
                return m_BundleIndex;
            }
            set
            {
                if (value != this.m_BundleIndex)
                {
                    m_BundleIndex = value;

                    NotifyPropertyChanged(nameof(Bundle));
                }
            }
        }

        [XmlElement("pieceindex")]
        public Int16 Piece
        {
            get
            {
                return m_PieceIndex;
            }
            set
            {
                if (value != this.m_PieceIndex)
                {
                    m_PieceIndex = value;

                    NotifyPropertyChanged(nameof(Piece));
                }
            }
        }

        #endregion

        #region Fields

        private Int16 m_BundleIndex;
        private Int16 m_PieceIndex;

        #endregion
    }
}
