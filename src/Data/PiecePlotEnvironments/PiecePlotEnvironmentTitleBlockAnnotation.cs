/*
 * Holds nine boolean switches and a location, written as attributes of a TitleBlockAnnotation
 * element. Each setter stores the value and raises PropertyChanged under the property's name only
 * when it differs from the current one, so assigning the same value twice notifies once. All
 * switches start false and the location starts at BottomLeft, so XML that leaves out an attribute
 * keeps that default.
 */
using System.Xml.Serialization;
namespace Talnonex.AccuMark.Data.PiecePlotEnvironments
{
    [XmlRootAttribute("TitleBlockAnnotation")]
    public class PiecePlotEnvironmentTitleBlockAnnotation : PropertyChangedNotifier
    {
        /// <summary>
        /// Name is a boolean switch here, not a text value, unlike the Name of the other types.
        /// </summary>
        [XmlAttribute()]
        public bool Name
        {
            get
            {
                return this.m_Name;
            }
            set
            {
                // Comparing with != means a repeated assignment raises nothing; the remaining
                // switches use the same check.
                if (value != this.m_Name)
                {
                    m_Name = value;
                    NotifyPropertyChanged("Name");
                }
            }
        }

        [XmlAttribute()]
        public bool Date
        {
            get
            {
                return this.m_Date;
            }
            set
            {
                if (value != this.m_Date)
                {
                    m_Date = value;
                    NotifyPropertyChanged("Date");
                }
            }
        }

        [XmlAttribute()]
        public bool Category
        {
            get
            {
                return this.m_Category;
            }
            set
            {
                if (value != this.m_Category)
                {
                    m_Category = value;
                    NotifyPropertyChanged("Category");
                }
            }
        }

        [XmlAttribute()]
        public bool Description
        {
            get
            {
                return this.m_Description;
            }
            set
            {
                if (value != this.m_Description)
                {
                    m_Description = value;
                    NotifyPropertyChanged("Description");
                }
            }
        }

        [XmlAttribute()]
        public bool GradingName
        {
            get
            {
                return this.m_GradingName;
            }
            set
            {
                if (value != this.m_GradingName)
                {
                    m_GradingName = value;
                    NotifyPropertyChanged("GradingName");
                }
            }
        }

        [XmlAttribute()]
        public bool Area
        {
            get
            {
                return this.m_Area;
            }
            set
            {
                if (value != this.m_Area)
                {
                    m_Area = value;
                    NotifyPropertyChanged("Area");
                }
            }
        }

        [XmlAttribute()]
        public bool Perimeter
        {
            get
            {
                return this.m_Perimeter;
            }
            set
            {
                if (value != this.m_Perimeter)
                {
                    m_Perimeter = value;
                    NotifyPropertyChanged("Perimeter");
                }
            }
        }

        [XmlAttribute()]
        public bool Sizes
        {
            get
            {
                return this.m_Sizes;
            }
            set
            {
                if (value != this.m_Sizes)
                {
                    m_Sizes = value;
                    NotifyPropertyChanged("Sizes");
                }
            }
        }

        [XmlAttribute()]
        public bool Labels
        {
            get
            {
                return this.m_Labels;
            }
            set
            {
                if (value != this.m_Labels)
                {
                    m_Labels = value;
                    NotifyPropertyChanged("Labels");
                }
            }
        }

        /// <summary>
        /// The location is an enum written as an attribute; XmlSerializer writes the member's name
        /// as the attribute text.
        /// </summary>
        [XmlAttribute()]
        public PiecePlotEnvironmentTitleBlockLocation Location
        {
            get
            {
                return this.m_Location;
            }
            set
            {
                // Enum values compare by their numeric value, so a value with no defined name is
                // stored like any other when it differs.
                if (value != this.m_Location)
                {
                    m_Location = value;
                    NotifyPropertyChanged("Location");
                }
            }
        }
        /// <summary>
        /// BottomLeft is the starting location; the switches below rely on the bool default of
        /// false.
        /// </summary>
        PiecePlotEnvironmentTitleBlockLocation m_Location = PiecePlotEnvironmentTitleBlockLocation.BottomLeft;
        /// <summary>
        /// Backing fields for the nine switches; each property above reads and writes only its own
        /// field.
        /// </summary>
        bool m_Name;
        bool m_Date;
        bool m_Category;
        bool m_Description;
        bool m_GradingName;
        bool m_Area;
        bool m_Perimeter;
        bool m_Sizes;
        bool m_Labels;
    }
}
