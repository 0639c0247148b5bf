/*
 * Represents a named cut polygon as a list of segments, serialized to XML as a polygon element
 * with a name and repeated segment elements. Segments and SegmentsA hand out one shared
 * BindingList created on first read, so serialization and typed code work on the same list. Every
 * change to that list is reported as a change of Segments, and the bounding box is recomputed on
 * each read.
 */
using Talnonex.AccuMark.Generics;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;

namespace Talnonex.AccuMark.Data.Cuts
{
    [XmlRoot(ElementName = "polygon")]
    public class CutPolygon : PropertyChangedNotifier, IPolygon<int>
    {
        #region Public Properties


        [XmlElement(ElementName = "name")]
        public string Name
        {
            get
            {
                return this.m_Name;
            }
            set
            {
                if (PropertyChangedNotifier.AreStringsDifferent(value, m_Name))
                {
                    m_Name = value;

                    NotifyPropertyChanged(nameof(Name));
                }
            }
        }

        /// <summary>
        /// Untyped view for XmlSerializer, which reads this get-only list and adds each segment
        /// element to it as a CutSegment.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement(ElementName = "segment", Type = typeof(CutSegment))]
        [Browsable(false)]
        public System.Collections.IList SegmentsA
        {
            get
            {
                // Whichever getter runs first creates the list and subscribes SegmentsChanged, so
                // the handler is attached once.
                if (m_Segments == null)
                {
                    m_Segments = new BindingList<ISegment<int>>();
                    m_Segments.ListChanged += SegmentsChanged;
                }
                return m_Segments;
            }
        }

        [XmlIgnore]
        public IList<ISegment<int>> Segments
        {
            get
            {
                if (m_Segments == null)
                {
                    m_Segments = new BindingList<ISegment<int>>();
                    m_Segments.ListChanged += SegmentsChanged;
                }
                return m_Segments;
            }
        }

        [XmlIgnore]
        public IBoundingBox<int> BoundingBox
        {
            get
            {
                IBoundingBox<int> bb = new BoundingBox<int>();
                foreach (CutSegment s in this.Segments)
                {
                    // Dry-haul segments are left out. The first kept segment supplies the box and
                    // later ones are unioned in, so if none are kept the new empty box is
                    // returned. The loop casts each entry, so every segment must be a CutSegment.
                    if (s.ToolType != ToolType.DryHaul)
                    {
                        if (bb.IsEmpty)
                            bb = s.BoundingBox;
                        else
                            bb = bb.Union(s.BoundingBox);
                    }
                }
                return bb;
            }
        }

        #endregion

        #region Private Methods

        private void SegmentsChanged(object sender, ListChangedEventArgs e)
        {
            NotifyPropertyChanged(nameof(Segments));
        }

        #endregion

        #region Fields

        private string m_Name;
        private BindingList<ISegment<int>> m_Segments;

        #endregion
    }
}
