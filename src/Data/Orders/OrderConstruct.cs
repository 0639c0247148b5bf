/*
 * Holds one construct of an order: a name, Plot and Cut switches, and five Point<double> values
 * (four corners and a repeat), written by XmlSerializer as attributes and child elements. Every
 * setter raises PropertyChanged only when the value really changes. Each point is watched, so an
 * edit inside a point is re-raised as a change of the matching property on this object. Points are
 * created lazily by their getters, and the setters move the watch from the old point to the new
 * one. The copy constructor gives the new object its own Point<double> instances built from the
 * source's points.
 */
using System.ComponentModel;
using System.Xml.Serialization;
using Talnonex.AccuMark.Generics;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace Talnonex.AccuMark.Data.Orders
{
    public sealed class OrderConstruct : PropertyChangedNotifier
    {
        /// <summary>
        /// Leaves all five points null; each is built and watched on first read of its property.
        /// </summary>
        public OrderConstruct()
        {
        }

        /// <summary>
        /// Copies another construct; the source must not be null, since its members are read
        /// straight away.
        /// </summary>
        public OrderConstruct(OrderConstruct orderConstruct)
        {
            // Name, Plot and Cut go straight into the fields, so no PropertyChanged is raised for
            // them.
            m_Name = orderConstruct.Name;
            m_Plot = orderConstruct.Plot;
            m_Cut = orderConstruct.Cut;
            // Points go through the setters so this object subscribes to the new copies; reading
            // the source's point first creates one on the source if it had none.
            LowerLeft = new Point<double>(orderConstruct.LowerLeft);
            LowerRight = new Point<double>(orderConstruct.LowerRight);
            UpperRight = new Point<double>(orderConstruct.UpperRight);
            UpperLeft = new Point<double>(orderConstruct.UpperLeft);
            Repeat = new Point<double>(orderConstruct.Repeat);
        }

        [XmlAttribute()]
        [StringLengthValidator(20)]
        public string Name
        {
            get
            {
                return this.m_Name;
            }
            set
            {
                // A non-null value is stored only when AreStringsDifferent reports a change; null
                // is turned into the empty string, so the field never holds null and a second null
                // raises nothing. Example: null while Name is "A" stores "" and notifies once;
                // null again changes nothing.
                if (value != null && AreStringsDifferent(value, this.m_Name))
                {
                    m_Name = value;
                    NotifyPropertyChanged("Name");
                }
                else if (value == null && this.m_Name != string.Empty)
                {
                    m_Name = string.Empty;
                    NotifyPropertyChanged("Name");
                }
            }
        }
        string m_Name = string.Empty;

        [XmlAttribute()]
        public bool Plot
        {
            get
            {
                return this.m_Plot;
            }
            set
            {
                if (value != this.m_Plot)
                {
                    m_Plot = value;
                    NotifyPropertyChanged("Plot");
                }
            }
        }
        bool m_Plot;

        [XmlAttribute()]
        public bool Cut
        {
            get
            {
                return this.m_Cut;
            }
            set
            {
                if (value != this.m_Cut)
                {
                    m_Cut = value;
                    NotifyPropertyChanged("Cut");
                }
            }
        }
        bool m_Cut;

        [XmlElement()]
        public Point<double> LowerLeft
        {
            get
            {
                // First read creates an empty point and subscribes to it, so the getter never
                // returns null and callers can edit coordinates without a null check.
                if (m_LowerLeft == null)
                {
                    m_LowerLeft = new Point<double>();
                    m_LowerLeft.PropertyChanged += new PropertyChangedEventHandler(LowerLeftPropertyChanged);
                }
                return this.m_LowerLeft;
            }
            set
            {
                if (value != this.m_LowerLeft)
                {
                    // The handler is taken off the old point before replacing it; otherwise edits
                    // to that point, if it is still held elsewhere, would keep raising LowerLeft
                    // here. A new delegate for the same method and target removes the earlier one,
                    // because delegates compare equal by method and target.
                    if (m_LowerLeft != null)
                        m_LowerLeft.PropertyChanged -= new PropertyChangedEventHandler(LowerLeftPropertyChanged);
                    // Null may be stored; the next read of LowerLeft then builds a fresh empty
                    // point and watches it.
                    m_LowerLeft = value;
                    if (m_LowerLeft != null)
                        m_LowerLeft.PropertyChanged += new PropertyChangedEventHandler(LowerLeftPropertyChanged);
                    NotifyPropertyChanged("LowerLeft");
                }
            }
        }
        Point<double> m_LowerLeft;

        [XmlElement()]
        public Point<double> UpperLeft
        {
            get
            {
                if (m_UpperLeft == null)
                {
                    m_UpperLeft = new Point<double>();
                    m_UpperLeft.PropertyChanged += new PropertyChangedEventHandler(UpperLeftPropertyChanged);
                }
                return this.m_UpperLeft;
            }
            set
            {
                if (value != this.m_UpperLeft)
                {
                    if (m_UpperLeft != null)
                        m_UpperLeft.PropertyChanged -= new PropertyChangedEventHandler(UpperLeftPropertyChanged);
                    m_UpperLeft = value;
                    if (m_UpperLeft != null)
                        m_UpperLeft.PropertyChanged += new PropertyChangedEventHandler(UpperLeftPropertyChanged);
                    NotifyPropertyChanged("UpperLeft");
                }
            }
        }
        Point<double> m_UpperLeft;

        [XmlElement()]
        public Point<double> LowerRight
        {
            get
            {
                if (m_LowerRight == null)
                {
                    m_LowerRight = new Point<double>();
                    m_LowerRight.PropertyChanged += new PropertyChangedEventHandler(LowerRightPropertyChanged);
                }
                return this.m_LowerRight;
            }
            set
            {
                if (value != this.m_LowerRight)
                {
                    if (m_LowerRight != null)
                        m_LowerRight.PropertyChanged -= new PropertyChangedEventHandler(LowerRightPropertyChanged);
                    m_LowerRight = value;
                    if (m_LowerRight != null)
                        m_LowerRight.PropertyChanged += new PropertyChangedEventHandler(LowerRightPropertyChanged);
                    NotifyPropertyChanged("LowerRight");
                }
            }
        }
        Point<double> m_LowerRight;

        [XmlElement()]
        public Point<double> UpperRight
        {
            get
            {
                if (m_UpperRight == null)
                {
                    m_UpperRight = new Point<double>();
                    m_UpperRight.PropertyChanged += new PropertyChangedEventHandler(UpperRightPropertyChanged);
                }
                return this.m_UpperRight;
            }
            set
            {
                if (value != this.m_UpperRight)
                {
                    if (m_UpperRight != null)
                        m_UpperRight.PropertyChanged -= new PropertyChangedEventHandler(UpperRightPropertyChanged);
                    m_UpperRight = value;
                    if (m_UpperRight != null)
                        m_UpperRight.PropertyChanged += new PropertyChangedEventHandler(UpperRightPropertyChanged);
                    NotifyPropertyChanged("UpperRight");
                }
            }
        }
        Point<double> m_UpperRight;

        [XmlElement()]
        public Point<double> Repeat
        {
            get
            {
                if (m_Repeat == null)
                {
                    m_Repeat = new Point<double>();
                    m_Repeat.PropertyChanged += new PropertyChangedEventHandler(RepeatPropertyChanged);
                }
                return this.m_Repeat;
            }
            set
            {
                if (value != this.m_Repeat)
                {
                    if (m_Repeat != null)
                        m_Repeat.PropertyChanged -= new PropertyChangedEventHandler(RepeatPropertyChanged);
                    m_Repeat = value;
                    if (m_Repeat != null)
                        m_Repeat.PropertyChanged += new PropertyChangedEventHandler(RepeatPropertyChanged);
                    NotifyPropertyChanged("Repeat");
                }
            }
        }
        Point<double> m_Repeat;

        /// <summary>
        /// Re-raises any change inside the lower-left point as a change of LowerLeft, so listeners
        /// bound to the whole point refresh; the four handlers below do the same for their own
        /// points.
        /// </summary>
        void LowerLeftPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged("LowerLeft");
        }

        void UpperRightPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged("UpperRight");
        }

        void UpperLeftPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged("UpperLeft");
        }

        void LowerRightPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged("LowerRight");
        }

        void RepeatPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged("Repeat");
        }

        /// <summary>
        /// Returns the name, which is the empty string when none was set, never null.
        /// </summary>
        public override string ToString()
        {
            return m_Name;
        }
    }
}
