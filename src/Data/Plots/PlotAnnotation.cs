/*
 * Holds one text annotation of a plot: the text, its length and flags, a label origin, an internal
 * type character, a bounding box, and five child objects for direction, character size, character
 * set, strokes and position. Every setter reports changes through the base class's
 * NotifyPropertyChanged. Each child's own PropertyChanged is relayed under the parent's property
 * name, so a listener on the annotation also hears edits made inside a child. Setting Text also
 * rewrites Length, so Length normally follows the text. Length and Flags accept only 0 to 65535,
 * and LabelOrigin accepts only 1, 2 or 5; other values throw ArgumentException.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

using Talnonex.AccuMark.Generics;

namespace Talnonex.AccuMark.Data.Plots
{
    /// <summary>
    /// Coordinates and other data that describe text.
    /// </summary>
    public class PlotAnnotation : PropertyChangedNotifier
    {
        /// <summary>
        /// The five child fields start out null and stay null until a setter assigns them; each
        /// non-null child has one of the handlers below attached.
        /// </summary>
        private int m_Length;
        private int m_Flags;
        private PlotDirection m_Direction;
        private PlotCharSize m_CharSize;
        private PlotCharSet m_CharSet;
        private PlotStrokes m_Strokes;
        private PlotPoint m_Point;

        /// <summary>
        /// Created up front so that the Min/Max accessors have a box to read and write on a new
        /// annotation.
        /// </summary>
        private BoundingBox<int> m_BoundingBox = new BoundingBox<int>();
        private string m_Text = string.Empty;


        #region Property Interface

        /// <summary>
        /// Length of the text in bytes, doesn't include null-terminator.
        /// </summary>
        [XmlAttribute]
        public int Length
        {
            get { return m_Length; }
            set
            {
                // The stored value must fit in an unsigned 16-bit number, so 65535 is accepted,
                // while 65536 or -1 throws and leaves the old value in place.
                if ((value < 0) || (value > ushort.MaxValue))
                {
                    throw new ArgumentException(Strings.substituteuint16);
                }
                else if (value != m_Length)
                {
                    m_Length = value;
                    // Assigning the current value again raises no notification.
                    this.NotifyPropertyChanged("Length");
                }
            }
        }

        /// <summary>
        /// Annotation flags.
        /// </summary>
        [XmlAttribute]
        public int Flags
        {
            get { return m_Flags; }
            set
            {
                // Same 0 to 65535 rule as Length.
                if ((value < 0) || (value > ushort.MaxValue))
                {
                    throw new ArgumentException(Strings.substituteuint16);
                }
                else if (value != m_Flags)
                {
                    m_Flags = value;
                    this.NotifyPropertyChanged("Flags");
                }
            }
        }

        private byte m_LabelOrigin = 1;    // prefered alignment: 1=upper left, 2=upper right, 5=lower left
        private char m_InternalType = 'x';     // 'x' = xdotty, 'p' = puff, 'd' = red dot


        /// <summary>
        /// Any character is accepted; there is no validation, only change notification.
        /// </summary>
        [XmlAttribute]
        public char InternalType
        {
            get { return m_InternalType; }
            set
            {
                if (value != m_InternalType)
                {
                    m_InternalType = value;
                    this.NotifyPropertyChanged("InternalType");
                }
            }
        }

        /// <summary>
        /// 1 = upper left, 2 = upper right, 5 = lower left
        /// </summary>
        [XmlAttribute]
        public byte LabelOrigin
        {
            get { return m_LabelOrigin; }
            set
            {
                // Only 1, 2 and 5 pass. Any other value throws, even though the field keeps its
                // previous valid value.
                if ((value == 1) || (value == 2) || (value == 5))
                {
                    if (value != m_LabelOrigin)
                    {
                        m_LabelOrigin = value;
                        this.NotifyPropertyChanged("LabelOrigin");
                    }
                }
                else
                {
                    throw new ArgumentException(Strings.invalidorigin, "LabelOrigin");
                }
            }
        }

        [XmlAttribute]
        public int MinX
        {
            get { return this.m_BoundingBox.X; }
            set
            {
                // Width is computed from Right before X is replaced. For example, with Right 50 a
                // new MinX of 20 gives Width 30, and X then becomes 20.
                this.m_BoundingBox.Width = this.m_BoundingBox.Right - value;
                this.m_BoundingBox.X = value;
                // Unlike the checked setters, this one raises MinX on every assignment, even when
                // the value is unchanged, and it raises nothing for the width it also changed.
                this.NotifyPropertyChanged("MinX");
            }
        }

        [XmlAttribute]
        public int MinY
        {
            get { return this.m_BoundingBox.Y; }
            set
            {
                // Same order as MinX: Height comes from Bottom before Y moves. For example, Bottom
                // 80 and MinY 30 give Height 50.
                this.m_BoundingBox.Height = this.m_BoundingBox.Bottom - value;
                this.m_BoundingBox.Y = value;
                this.NotifyPropertyChanged("MinY");
            }
        }

        [XmlAttribute]
        public int MaxX
        {
            get { return this.m_BoundingBox.Right; }
            set
            {
                // Only the width changes and X stays put. With X at 10, setting MaxX to 50 gives
                // Width 40.
                this.m_BoundingBox.Width = value - this.m_BoundingBox.X;
                this.NotifyPropertyChanged("MaxX");
            }
        }

        [XmlAttribute]
        public int MaxY
        {
            get { return this.m_BoundingBox.Bottom; }
            set
            {
                // Height is measured from the current Y, so setting MinY before MaxY gives the
                // intended height.
                this.m_BoundingBox.Height = value - this.m_BoundingBox.Y;
                this.NotifyPropertyChanged("MaxY");
            }
        }

        /// <summary>
        /// Left out of XML; the four Min/Max attributes above read from and write into this same
        /// box.
        /// </summary>
        [XmlIgnore]
        public BoundingBox<int> BoundingBox
        {
            get
            {
                return this.m_BoundingBox;
            }
            set
            {
                // The box is replaced without an equality check. Only BoundingBox is notified, not
                // MinX through MaxY. A null box makes the Min/Max accessors fail, since they
                // dereference it.
                this.m_BoundingBox = value;
                this.NotifyPropertyChanged("BoundingBox");
            }
        }

        /// <summary>
        /// Direction in which this text block is to be plotted.
        /// </summary>
        [XmlElement]
        public PlotDirection PlotDirection
        {
            get { return m_Direction; }
            set
            {
                // The reference check keeps reassignment of the same object from detaching and
                // reattaching its handler or raising a notification; replacing the object with an
                // equal but distinct one still counts as a change.
                if (!ReferenceEquals(value, m_Direction))
                {
                    if (m_Direction != null)
                    {
                        // The old child is detached before it is dropped, so its later edits no
                        // longer raise notifications on this annotation.
                        m_Direction.PropertyChanged
                            -= DirectionPropertyChanged;
                    }

                    m_Direction = value;

                    // Null is allowed and simply leaves nothing subscribed.
                    if (m_Direction != null)
                    {
                        m_Direction.PropertyChanged
                            += DirectionPropertyChanged;
                    }

                    this.NotifyPropertyChanged("PlotDirection");
                }
            }
        }

        /// <summary>
        /// Size of a single text character.
        /// </summary>
        [XmlElement]
        public PlotCharSize PlotCharSize
        {
            get { return m_CharSize; }
            set
            {
                // Same detach, replace, attach order as PlotDirection.
                if (!ReferenceEquals(value, m_CharSize))
                {
                    if (m_CharSize != null)
                    {
                        m_CharSize.PropertyChanged
                            -= CharSizePropertyChanged;
                    }

                    m_CharSize = value;

                    if (m_CharSize != null)
                    {
                        m_CharSize.PropertyChanged
                            += CharSizePropertyChanged;
                    }

                    this.NotifyPropertyChanged("PlotCharSize");
                }
            }
        }

        /// <summary>
        /// Type of font to use when plotting this text block.
        /// </summary>
        [XmlElement]
        public PlotCharSet PlotCharSet
        {
            get { return m_CharSet; }
            set
            {
                // Same detach, replace, attach order as PlotDirection.
                if (!ReferenceEquals(value, m_CharSet))
                {
                    if (m_CharSet != null)
                    {
                        m_CharSet.PropertyChanged
                            -= CharSetPropertyChanged;
                    }

                    m_CharSet = value;

                    if (m_CharSet != null)
                    {
                        m_CharSet.PropertyChanged
                            += CharSetPropertyChanged;
                    }

                    this.NotifyPropertyChanged("PlotCharSet");
                }
            }
        }

        /// <summary>
        /// Strokes that make up individual characters.
        /// </summary>
        [XmlElement("Strokes")]
        public PlotStrokes Strokes
        {
            get { return m_Strokes; }
            set
            {
                // Same detach, replace, attach order as PlotDirection.
                if (!ReferenceEquals(value, m_Strokes))
                {
                    if (m_Strokes != null)
                    {
                        m_Strokes.PropertyChanged
                            -= StrokesPropertyChanged;
                    }

                    m_Strokes = value;

                    if (m_Strokes != null)
                    {
                        m_Strokes.PropertyChanged
                            += StrokesPropertyChanged;
                    }

                    this.NotifyPropertyChanged("Strokes");
                }
            }
        }

        /// <summary>
        /// Location of the text.
        /// </summary>
        [XmlElement("Point")]
        public PlotPoint Point
        {
            get { return m_Point; }
            set
            {
                // Same detach, replace, attach order as PlotDirection.
                if (!ReferenceEquals(value, m_Point))
                {
                    if (m_Point != null)
                    {
                        m_Point.PropertyChanged
                            -= PointPropertyChanged;
                    }

                    m_Point = value;

                    if (m_Point != null)
                    {
                        m_Point.PropertyChanged
                            += PointPropertyChanged;
                    }

                    this.NotifyPropertyChanged("Point");
                }
            }
        }

        /// <summary>
        /// Actual text.
        /// </summary>
        [XmlElement]
        public string Text
        {
            get { return m_Text; }
            set
            {
                // The base helper decides whether the strings differ, and only then are the text
                // and Length updated.
                if (PropertyChangedNotifier.AreStringsDifferent(value, m_Text))
                {
                    m_Text = value;
                    // Null text sets Length to 0. Otherwise Length becomes the string's character
                    // count, so "ABC" gives 3. Listeners get a Length notification before the Text
                    // one.
                    if (m_Text == null)
                    {
                        this.Length = 0;
                    }
                    else
                    {
                        this.Length = (ushort)m_Text.Length;
                    }
                    this.NotifyPropertyChanged("Text");
                }
            }
        }


        #endregion

        #region Event Procedures

        /// <summary>
        /// Relays any inner change under the parent property name; which inner property changed is
        /// not passed on.
        /// </summary>
        private void DirectionPropertyChanged(object sender,
            PropertyChangedEventArgs e)
        {
            this.NotifyPropertyChanged("PlotDirection");
        }

        private void CharSizePropertyChanged(object sender,
            PropertyChangedEventArgs e)
        {
            this.NotifyPropertyChanged("PlotCharSize");
        }

        private void CharSetPropertyChanged(object sender,
            PropertyChangedEventArgs e)
        {
            this.NotifyPropertyChanged("PlotCharSet");
        }

        private void StrokesPropertyChanged(object sender,
            PropertyChangedEventArgs e)
        {
            this.NotifyPropertyChanged("Strokes");
        }

        private void PointPropertyChanged(object sender,
            PropertyChangedEventArgs e)
        {
            this.NotifyPropertyChanged("Point");
        }


        #endregion
    }
}
