/*
 * An abstract point in double coordinates that adds a point type, an Int16 id and an optional
 * Notch on top of Point<double>. The notch is not serialized as an object. Instead, NotchType and
 * the two angled deltas expose its values as flat XML elements and create or convert the notch
 * when code or deserialization assigns them. Changes inside the current notch are relayed as a
 * Notch property change, through a handler that the Notch setter moves from the old notch to the
 * new one.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;
using Talnonex.AccuMark.Generics;

namespace Talnonex.AccuMark.Data.Markers
{
    public abstract class DataPoint : Talnonex.AccuMark.Generics.Point<double>
    {
        protected DataPoint() : base() { }

        protected DataPoint(double x, double y) : base(x, y) { }

        internal PointOptionCollection pointOptions = null;

        #region Public Properties

        [XmlElement("type")]
        public PointType Type
        {
            get
            {
                return this.m_Type;
            }
            set
            {
                if (value != this.m_Type)
                {
                    m_Type = value;

                    NotifyPropertyChanged(nameof(Type));
                }
            }
        }

        [XmlElement("notchtype")]
        public int NotchType
        {
            get
            {
                if (this.m_Notch == null)
                    return 0;
                return this.m_Notch.Type;
            }
            // The setter assigns through the Notch property so a new notch gets the change
            // handler; that assignment raises a Notch change before the NotchType one.
            set
            {
                if (this.m_Notch == null)
                    this.Notch = new Notch();
                if (value != this.m_Notch.Type)
                {
                    this.m_Notch.Type = value;

                    NotifyPropertyChanged(nameof(NotchType));
                }
            }
        }

        [XmlElement("id")]
        public Int16 Id
        {
            get
            {
                return m_Id;
            }
            set
            {
                if (value != m_Id)
                {
                    m_Id = value;

                    NotifyPropertyChanged(nameof(Id));
                }
            }
        }

        [XmlElement("deltax")]
        public double AngledNotchDeltaX
        {
            get
            {
                // Reads 0 both when there is no notch and when the notch is not an AngledNotch.
                if (this.m_Notch == null)
                    return 0;
                AngledNotch an = this.m_Notch as AngledNotch;
                if (an == null)
                    return 0;
                return an.DeltaX;
            }
            set
            {
                // With no notch, a new AngledNotch holding only this delta is made. A plain Notch
                // is replaced by an AngledNotch that copies Depth, InternalWidth, PerimeterWidth,
                // Shape and Type, so setting a delta turns any notch into an angled one.
                // AngledNotchDeltaX is raised on every set, even when the value is unchanged.
                if (this.m_Notch == null)
                {
                    AngledNotch nt = new AngledNotch();
                    nt.DeltaX = value;
                    this.Notch = nt;
                }
                else
                {
                    AngledNotch nt = null;
                    if (this.m_Notch is AngledNotch)
                    {
                        nt = this.m_Notch as AngledNotch;
                    }
                    else
                    {
                        nt = new AngledNotch();
                        nt.Depth = this.m_Notch.Depth;
                        nt.InternalWidth = this.m_Notch.InternalWidth;
                        nt.PerimeterWidth = this.m_Notch.PerimeterWidth;
                        nt.Shape = this.m_Notch.Shape;
                        nt.Type = this.m_Notch.Type;
                        this.Notch = nt;
                    }
                    if (value != nt.DeltaX)
                    {
                        nt.DeltaX = value;
                    }
                }

                NotifyPropertyChanged(nameof(AngledNotchDeltaX));
            }
        }

        [XmlElement("deltay")]
        public double AngledNotchDeltaY
        {
            get
            {
                if (this.m_Notch == null)
                    return 0;
                AngledNotch an = this.m_Notch as AngledNotch;
                if (an == null)
                    return 0;
                return an.DeltaY;
            }
            set
            {
                // This uses the same conversion as AngledNotchDeltaX, so setting X and then Y on a
                // point without a notch creates one AngledNotch on the X set, and the Y set reuses
                // it.
                if (this.m_Notch == null)
                {
                    AngledNotch nt = new AngledNotch();
                    nt.DeltaY = value;
                    this.Notch = nt;
                }
                else
                {
                    AngledNotch nt = null;
                    if (this.m_Notch is AngledNotch)
                    {
                        nt = this.m_Notch as AngledNotch;
                    }
                    else
                    {
                        nt = new AngledNotch();
                        nt.Depth = this.m_Notch.Depth;
                        nt.InternalWidth = this.m_Notch.InternalWidth;
                        nt.PerimeterWidth = this.m_Notch.PerimeterWidth;
                        nt.Shape = this.m_Notch.Shape;
                        nt.Type = this.m_Notch.Type;
                        this.Notch = nt;
                    }
                    if (value != nt.DeltaY)
                    {
                        nt.DeltaY = value;
                    }
                }

                NotifyPropertyChanged(nameof(AngledNotchDeltaY));
            }
        }

        /// <summary>
        /// Ignored by XmlSerializer; its values travel through NotchType and the angled delta
        /// elements.
        /// </summary>
        [XmlIgnore]
        public Notch Notch
        {
            get
            {
                return this.m_Notch;
            }
            set
            {
                if (value != m_Notch)
                {
                    // The handler is detached from the outgoing notch before attaching to the new
                    // one, so a replaced notch no longer raises changes on this point.
                    if (m_Notch != null)
                        m_Notch.PropertyChanged -= NotchPropertyChanged;
                    m_Notch = value;
                    if (m_Notch != null)
                        m_Notch.PropertyChanged += NotchPropertyChanged;
                    NotifyPropertyChanged(nameof(Notch));
                }
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns the Euclidean distance: from (0,0) to (3,4) it gives sqrt(9 + 16) = 5. A null
        /// other throws ArgumentNullException.
        /// </summary>
        public double DistanceBetween(Talnonex.AccuMark.Generics.Point<double> other)
        {
            if (other == null)
                throw new ArgumentNullException(nameof(other));

            var p1 = Math.Pow(other.X - this.X, 2);
            var p2 = Math.Pow(other.Y - this.Y, 2);
            return Math.Sqrt(p1 + p2);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Any property change inside the notch is reported as a change of Notch, not of the
        /// specific notch property.
        /// </summary>
        private void NotchPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged(nameof(Notch));
        }

        #endregion

        #region Fields

        private PointType m_Type;
        private Int16 m_Id;
        private Notch m_Notch;

        #endregion
    }
}
