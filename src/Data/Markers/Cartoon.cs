/*
 * Holds the values of one cartoon entry of a marker: Int16 index, count and flag fields, a center
 * point, right and top values, three rotations, an area and a piecing type. Each property is
 * written as a lowercase XML element. Every setter stores a new value and raises PropertyChanged
 * only when it differs from the current one, so repeated assignments of the same value are silent.
 * No property depends on another, and only Center has logic in its getter, creating a point on
 * first read so it never returns null.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Xml;
using System.Xml.Serialization;

namespace Talnonex.AccuMark.Data.Markers
{
    /// <summary>
    /// Every setter calls the inherited NotifyPropertyChanged after storing the value, so listeners
    /// read the updated value when the event fires.
    /// </summary>
    public class Cartoon : PropertyChangedNotifier
    {
        #region Public Properties

        /// <summary>
        /// Element names are fixed by the XmlElement attributes and can differ from property names,
        /// as cutdownindex, originalbundle and flagsex do below; renaming a property does not
        /// change the XML.
        /// </summary>
        [XmlElement("pieceindex")]
        public Int16 PieceIndex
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

                    NotifyPropertyChanged(nameof(PieceIndex));
                }
            }
        }

        /// <summary>
        /// Int16 comparison is exact, so any different value, including a sign change, raises a
        /// notification.
        /// </summary>
        [XmlElement("specialpiecenumberindex")]
        public Int16 SpecialPieceNumberIndex
        {
            get
            {
                return m_SpecialPieceNumberIndex;
            }
            set
            {
                if (value != this.m_SpecialPieceNumberIndex)
                {
                    m_SpecialPieceNumberIndex = value;

                    NotifyPropertyChanged(nameof(SpecialPieceNumberIndex));
                }
            }
        }

        /// <summary>
        /// Stored as given; nothing here checks it against any bundle list.
        /// </summary>
        [XmlElement("bundleindex")]
        public Int16 BundleIndex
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

                    NotifyPropertyChanged(nameof(BundleIndex));
                }
            }
        }

        /// <summary>
        /// Type is given so XmlSerializer reads and writes this element as the generic
        /// Point&lt;double&gt;.
        /// </summary>
        [XmlElement(ElementName = "center", Type = typeof(Talnonex.AccuMark.Generics.Point<double>))]
        public Talnonex.AccuMark.Generics.Point<double> Center
        {
            get
            {
                // The point is created on first read so callers never get null; this creation
                // raises no change notification.
                if (m_Center == null)
                    m_Center = new Talnonex.AccuMark.Generics.Point<double>();
                return m_Center;
            }
            set
            {
                // Setting null stores null, and the next read of Center replaces it with a fresh
                // default point.
                if (m_Center != value)
                {
                    m_Center = value;

                    NotifyPropertyChanged(nameof(Center));
                }
            }
        }

        /// <summary>
        /// Right and Top are stored as given; no link to Center is kept, so moving Center does not
        /// update them.
        /// </summary>
        [XmlElement("right")]
        public Double Right
        {
            get
            {
                return m_Right;
            }
            set
            {
                if (value != this.m_Right)
                {
                    m_Right = value;

                    NotifyPropertyChanged(nameof(Right));
                }
            }
        }

        [XmlElement("top")]
        public Double Top
        {
            get
            {
                return m_Top;
            }
            set
            {
                if (value != this.m_Top)
                {
                    m_Top = value;

                    NotifyPropertyChanged(nameof(Top));
                }
            }
        }

        /// <summary>
        /// Flags is kept as a raw Int16; no bit in it is interpreted in this class.
        /// </summary>
        [XmlElement(ElementName = "flags")]
        public Int16 Flags
        {
            get
            {
                return m_Flags;
            }
            set
            {
                if (value != this.m_Flags)
                {
                    m_Flags = value;

                    NotifyPropertyChanged(nameof(Flags));
                }
            }
        }

        /// <summary>
        /// Count and index are independent values; nothing checks the index against the count.
        /// </summary>
        [XmlElement("dynamicalterationcount")]
        public Int16 DynamicAlterationCount
        {
            get
            {
                return m_DynamicAlterationCount;
            }
            set
            {
                if (value != this.m_DynamicAlterationCount)
                {
                    m_DynamicAlterationCount = value;

                    NotifyPropertyChanged(nameof(DynamicAlterationCount));
                }
            }
        }

        [XmlElement("dynamicalterationindex")]
        public Int16 DynamicAlterationIndex
        {
            get
            {
                return m_DynamicAlterationIndex;
            }
            set
            {
                if (value != this.m_DynamicAlterationIndex)
                {
                    m_DynamicAlterationIndex = value;

                    NotifyPropertyChanged(nameof(DynamicAlterationIndex));
                }
            }
        }

        /// <summary>
        /// Rotation is compared exactly as a float, so any difference, however small, counts as a
        /// change, and because NaN never equals itself, assigning NaN raises PropertyChanged every
        /// time.
        /// </summary>
        [XmlElement("rotation")]
        public float Rotation
        {
            get
            {
                return m_Rotation;
            }
            set
            {
                if (value != this.m_Rotation)
                {
                    m_Rotation = value;

                    NotifyPropertyChanged(nameof(Rotation));
                }
            }
        }

        /// <summary>
        /// Area is stored as set and is not recomputed from any other property.
        /// </summary>
        [XmlElement("area")]
        public Double Area
        {
            get
            {
                return m_Area;
            }
            set
            {
                if (value != this.m_Area)
                {
                    m_Area = value;

                    NotifyPropertyChanged(nameof(Area));
                }
            }
        }

        /// <summary>
        /// Any TypePiecingType value is accepted, including values outside the named members, since
        /// enum assignment is not range checked.
        /// </summary>
        [XmlElement("typepiecing")]
        public TypePiecingType TypePiecing
        {
            get
            {
                return m_TypePiecing;
            }
            set
            {
                if (value != this.m_TypePiecing)
                {
                    m_TypePiecing = value;

                    NotifyPropertyChanged(nameof(TypePiecing));
                }
            }
        }

        /// <summary>
        /// No range check: any Int16, negatives included, is stored; SecondFoldIndex behaves the
        /// same way.
        /// </summary>
        [XmlElement("firstfoldindex")]
        public Int16 FirstFoldIndex
        {
            get
            {
                return m_FirstFoldIndex;
            }
            set
            {
                if (value != this.m_FirstFoldIndex)
                {
                    m_FirstFoldIndex = value;

                    NotifyPropertyChanged(nameof(FirstFoldIndex));
                }
            }
        }

        [XmlElement("secondfoldindex")]
        public Int16 SecondFoldIndex
        {
            get
            {
                return m_SecondFoldIndex;
            }
            set
            {
                if (value != this.m_SecondFoldIndex)
                {
                    m_SecondFoldIndex = value;

                    NotifyPropertyChanged(nameof(SecondFoldIndex));
                }
            }
        }

        /// <summary>
        /// The CutDown property is stored under the element cutdownindex, so existing XML must use
        /// that name.
        /// </summary>
        [XmlElement("cutdownindex")]
        public Int16 CutDown
        {
            get
            {
                return m_CutDown;
            }
            set
            {
                if (value != this.m_CutDown)
                {
                    m_CutDown = value;

                    NotifyPropertyChanged(nameof(CutDown));
                }
            }
        }

        /// <summary>
        /// Stored as given, with the same change check as the other Int16 properties.
        /// </summary>
        [XmlElement("disksplitindex")]
        public Int16 DiskSplitIndex
        {
            get
            {
                return m_DiskSplitIndex;
            }
            set
            {
                if (value != this.m_DiskSplitIndex)
                {
                    m_DiskSplitIndex = value;

                    NotifyPropertyChanged(nameof(DiskSplitIndex));
                }
            }
        }

        /// <summary>
        /// A further raw Int16 flag word, kept separate from Flags and FlagsExtended; setting one
        /// never changes the others.
        /// </summary>
        [XmlElement("orderloadflags")]
        public Int16 OrderLoadFlags
        {
            get
            {
                return m_OrderLoadFlags;
            }
            set
            {
                if (value != this.m_OrderLoadFlags)
                {
                    m_OrderLoadFlags = value;

                    NotifyPropertyChanged(nameof(OrderLoadFlags));
                }
            }
        }

        /// <summary>
        /// Stored independently of TypePiecing; setting one does not change the other.
        /// </summary>
        [XmlElement("piecingnumber")]
        public Int16 PiecingNumber
        {
            get
            {
                return m_PiecingNumber;
            }
            set
            {
                if (value != this.m_PiecingNumber)
                {
                    m_PiecingNumber = value;

                    NotifyPropertyChanged(nameof(PiecingNumber));
                }
            }
        }

        /// <summary>
        /// This setter notifies with a string literal instead of nameof, so the literal must stay
        /// equal to the property name for listeners that match on it.
        /// </summary>
        [XmlElement("originalbundle")]
        public Int16 OriginalBundleIndex
        {
            get
            {
                return m_OriginalBundleIndex;
            }
            set
            {
                if (value != m_OriginalBundleIndex)
                {
                    m_OriginalBundleIndex = value;

                    NotifyPropertyChanged("OriginalBundleIndex");
                }
            }
        }

        /// <summary>
        /// Serialized under the element name flagsex.
        /// </summary>
        [XmlElement("flagsex")]
        public Int16 FlagsExtended
        {
            get
            {
                return m_FlagsExtended;
            }
            set
            {
                if (value != this.m_FlagsExtended)
                {
                    m_FlagsExtended = value;

                    NotifyPropertyChanged(nameof(FlagsExtended));
                }
            }
        }

        /// <summary>
        /// The two facing indexes and FacingRotation are separate properties, and each raises only
        /// its own notification.
        /// </summary>
        [XmlElement("firstfacingindex")]
        public Int16 FirstFacingIndex
        {
            get
            {
                return m_FirstFacingIndex;
            }
            set
            {
                if (value != this.m_FirstFacingIndex)
                {
                    m_FirstFacingIndex = value;

                    NotifyPropertyChanged(nameof(FirstFacingIndex));
                }
            }
        }

        [XmlElement("secondfacingindex")]
        public Int16 SecondFacingIndex
        {
            get
            {
                return m_SecondFacingIndex;
            }
            set
            {
                if (value != this.m_SecondFacingIndex)
                {
                    m_SecondFacingIndex = value;

                    NotifyPropertyChanged(nameof(SecondFacingIndex));
                }
            }
        }

        /// <summary>
        /// FacingRotation and GrainRotation are compared exactly as floats, like Rotation.
        /// </summary>
        [XmlElement("facingrotation")]
        public float FacingRotation
        {
            get
            {
                return m_FacingRotation;
            }
            set
            {
                if (value != this.m_FacingRotation)
                {
                    m_FacingRotation = value;

                    NotifyPropertyChanged(nameof(FacingRotation));
                }
            }
        }

        [XmlElement("grainrotation")]
        public float GrainRotation
        {
            get
            {
                return m_GrainRotation;
            }
            set
            {
                if (value != this.m_GrainRotation)
                {
                    m_GrainRotation = value;

                    NotifyPropertyChanged(nameof(GrainRotation));
                }
            }
        }

        /// <summary>
        /// PointCount is stored independently; nothing here ties it to any list of points.
        /// </summary>
        [XmlElement("pointcount")]
        public Int16 PointCount
        {
            get
            {
                return m_PointCount;
            }
            set
            {
                if (value != this.m_PointCount)
                {
                    m_PointCount = value;

                    NotifyPropertyChanged(nameof(PointCount));
                }
            }
        }

        #endregion

        #region Fields

        /// <summary>
        /// Backing fields start at zero, or null for m_Center, until set by code or by
        /// deserialization.
        /// </summary>
        private Int16 m_PieceIndex;
        private Int16 m_SpecialPieceNumberIndex;
        private Int16 m_BundleIndex;
        private Talnonex.AccuMark.Generics.Point<Double> m_Center;
        private Double m_Right;
        private Double m_Top;
        private Int16 m_Flags;
        private Int16 m_DynamicAlterationCount;
        private Int16 m_DynamicAlterationIndex;
        private float m_Rotation;
        private Double m_Area;
        private TypePiecingType m_TypePiecing;
        private Int16 m_FirstFoldIndex;
        private Int16 m_SecondFoldIndex;
        private Int16 m_CutDown;
        private Int16 m_DiskSplitIndex;
        private Int16 m_OrderLoadFlags;
        private Int16 m_PiecingNumber;
        private Int16 m_OriginalBundleIndex;
        private Int16 m_FlagsExtended;
        private Int16 m_FirstFacingIndex;
        private Int16 m_SecondFacingIndex;
        private float m_FacingRotation;
        private float m_GrainRotation;
        private Int16 m_PointCount;

        #endregion
    }
}
