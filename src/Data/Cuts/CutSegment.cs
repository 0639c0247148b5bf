/*
 * Represents one segment of a cut path: a tool type, a line type, a 16-bit flag word and a lazily
 * created list of integer points, serialized as repeated Point elements. Points and PointsA share
 * that list, which is a BoundedPointCollection. Its list changes are reported as a change of
 * Points, and its bounding-box changes are passed on through OnGeometryChange. BoundingBox reads
 * the box that the collection keeps.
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
    public class CutSegment : PropertyChangedNotifier, ISegment<int>
    {
        #region Public Properties

        [XmlAttribute]
        public ToolType ToolType
        {
            get
            {
                return m_ToolType;
            }
            set
            {
                if (value != this.m_ToolType)
                {
                    m_ToolType = value;

                    NotifyPropertyChanged(nameof(ToolType));
                }
            }
        }

        [XmlAttribute]
        public LineType LineType
        {
            get
            {
                return m_LineType;
            }
            set
            {
                if (value != this.m_LineType)
                {
                    m_LineType = value;

                    NotifyPropertyChanged(nameof(LineType));
                }
            }
        }

        [XmlAttribute]
        public int Flags
        {
            get
            {
                return m_Flags;
            }
            set
            {
                // Flags must fit in 16 bits, 0 to 0xffff: 65535 is stored, while -1 or 70000 throw
                // before the field is touched.
                if (value < 0 || value > 0xffff)
                    throw new ArgumentOutOfRangeException(nameof(value));
                if (value != m_Flags)
                {
                    m_Flags = value;

                    NotifyPropertyChanged(nameof(Flags));
                }
            }
        }

        [XmlIgnore]
        public IBoundingBox<int> BoundingBox
        {
            get
            {
                // Points always creates a BoundedPointCollection, so this cast yields the
                // collection, and its own bounding box is returned.
                BoundedPointCollection<int> points = this.Points as BoundedPointCollection<int>;
                if (points != null)
                    return points.BoundingBox;
                return null;
            }
        }

        [XmlIgnore]
        public IList<IPoint<int>> Points
        {
            get
            {
                // The first read of either Points or PointsA creates the collection and wires both
                // handlers once; later reads reuse it.
                if (m_Points == null)
                {
                    m_Points = new BoundedPointCollection<int>();
                    m_Points.OnBoundingBoxChange += this.OnPointsBoundingBoxChange;
                    m_Points.ListChanged += PointsChanged;
                }
                return m_Points;
            }
        }

        /// <summary>
        /// Untyped view for XmlSerializer, which adds each Point element to the shared collection
        /// through this getter.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlElement(ElementName = "Point", Type = typeof(Talnonex.AccuMark.Generics.Point<int>))]
        [Browsable(false)]
        public System.Collections.IList PointsA
        {
            get
            {
                if (m_Points == null)
                {
                    m_Points = new BoundedPointCollection<int>();
                    m_Points.OnBoundingBoxChange += this.OnPointsBoundingBoxChange;
                    m_Points.ListChanged += PointsChanged;
                }
                return m_Points;
            }
        }

        #endregion

        #region Public Events

        /// <summary>
        /// Raised with the segment as sender whenever the point collection signals a bounding-box
        /// change.
        /// </summary>
        public event EventHandler OnGeometryChange;

        #endregion;

        #region Private Methods

        private void OnPointsBoundingBoxChange(object sender, EventArgs e)
        {
            if (this.OnGeometryChange != null)
                this.OnGeometryChange(this, new EventArgs());
        }

        private void PointsChanged(object sender, ListChangedEventArgs e)
        {
            NotifyPropertyChanged(nameof(Points));
        }

        #endregion

        #region Fields

        private BoundedPointCollection<int> m_Points = null;
        /// <summary>
        /// New segments default to PlotSolid; the tool type starts at the enum's zero value and
        /// flags start at 0.
        /// </summary>
        private LineType m_LineType = LineType.PlotSolid;
        private ToolType m_ToolType;
        private int m_Flags;

        #endregion
    }
}
