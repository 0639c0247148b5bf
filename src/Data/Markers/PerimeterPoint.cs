using System.ComponentModel;
using System.Xml.Serialization;

namespace Talnonex.AccuMark.Data.Markers
{
    /// <summary>
    /// Provides perimeter point data used to plot points on an AccuMark marker grid
    /// </summary>
    public class PerimeterPoint : DataPoint
    {
        #region Constructors
        /// <summary>
        /// Creates a new instance of the PerimeterPoint class
        /// </summary>
        public PerimeterPoint() { }

        /// <summary>
        /// Creates a new instance of the PerimeterPoint class with the X and Y coordinates
        /// </summary>
        public PerimeterPoint(double x, double y) : base(x, y) { }

        /// <summary>
        /// Creates a new instance of the PerimeterPoint class with all properties specified
        /// </summary>
        /// <param name="x">X coordinate of the point</param>
        /// <param name="y">Y coordinate of the point</param>
        /// <param name="type">The point type</param>
        public PerimeterPoint(double x, double y, PointType type, short id, Notch notch, params PointOption[] options)
        {
            // Unlike the two-argument constructor, this one sets X and Y through the properties
            // instead of passing them to the base constructor.
            X = x;
            Y = y;
            Type = type;
            Id = id;
            Notch = notch;
            // Options is created on demand, so an empty options array still leaves a usable, empty
            // collection.
            foreach (PointOption o in options)
                Options.Add(o);
        }
        #endregion


        /// <summary>
        /// Gets the collection of point options
        /// </summary>
        [XmlElement(ElementName = "perimeterpointoption", Type = typeof(PointOption))]
        public PointOptionCollection Options
        {
            get
            {
                // Created on first access and wired so that adding, removing or changing an option
                // raises an "Options" property change.
                if (pointOptions == null)
                {
                    pointOptions = new PointOptionCollection();
                    pointOptions.ListChanged += new ListChangedEventHandler(PointOptionsListChanged);
                }

                return pointOptions;
            }
        }

        private void PointOptionsListChanged(object sender, ListChangedEventArgs e)
        {
            NotifyPropertyChanged("Options");
        }
    }
}
