/*
 * Holds one notch's depth, perimeter width, inside width and shape as an XML-serializable object.
 * A setter raises a property-change notification only when it receives a value different from the
 * stored one, so assigning the same value again is silent and bound views see only real changes.
 */
namespace Talnonex.AccuMark.Data.NotchEnvironments
{
    using System.Xml.Serialization;
    using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
    
    /// <summary>
    /// Each value is written as an XML attribute named after its property. The three doubles start
    /// at 0, and the shape starts at the enum's zero value until it is set.
    /// </summary>
    [XmlRoot]
    public class NotchDefinition : PropertyChangedNotifier
    {
        #region Private Data Members

        private double m_Depth = 0;
        private double m_PerimeterWidth = 0;
        private double m_InsideWidth = 0;
        private NotchShape m_Shape;
        #endregion

        #region Constructor
        public NotchDefinition()
        {
        }
        #endregion

        #region Accessors/Mutators
        [XmlAttribute]
        public double Depth
        {
            get { return m_Depth; }
            set
            {
                // The comparison is exact. A computed 0.1+0.2 against a stored 0.3 counts as a
                // change and notifies, and NaN notifies on every assignment because NaN never
                // equals itself.
                if(value != this.m_Depth)
                {
                    this.m_Depth = value;
                    NotifyPropertyChanged("Depth");
                }
            }
        }

        [XmlAttribute]
        public double PerimeterWidth
        {
            get { return m_PerimeterWidth; }
            set
            {
                if(value != this.m_PerimeterWidth)
                {
                    this.m_PerimeterWidth = value;
                    NotifyPropertyChanged("PerimeterWidth");
                }
            }
        }

        [XmlAttribute]
        public double InsideWidth
        {
            get { return m_InsideWidth; }
            set
            {
                if(value != this.m_InsideWidth)
                {
                    this.m_InsideWidth = value;
                    NotifyPropertyChanged("InsideWidth");
                }
            }
        }

        [XmlAttribute]
        public NotchShape Shape
        {
            get { return m_Shape; }
            set
            {
                if(value != this.m_Shape)
                {
                    this.m_Shape = value;
                    NotifyPropertyChanged("Shape");
                }
            }
        }
        #endregion
    }// end of class NotchDefinition
}// end of the namespace
