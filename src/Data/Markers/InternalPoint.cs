/*
 * Holds a marker point with a type, id, notch and a lazily created list of point options, and
 * reports any change to that list as a change of Options. Both option properties return one
 * backing collection: a typed view for code, and an untyped list that XML serialization fills from
 * internalpointoption elements.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.ComponentModel;

namespace Talnonex.AccuMark.Data.Markers
{
    public class InternalPoint : DataPoint
    {

        public InternalPoint()
        {
        }

        public InternalPoint(double x, double y) : base(x,y)
        {
        }

        public InternalPoint(double x, double y, PointType type, short id, Notch notch, params PointOption[] options)
        {
            this.X = x;
            this.Y = y;
            this.Type = type;
            this.Id = id;
            this.Notch = notch;
            // Adding through the Options getter creates the collection and hooks its handler
            // before the first option goes in; with no options the collection stays uncreated.
            foreach (PointOption o in options)
            {
                this.Options.Add(o);
            }
        }

        [XmlElement(ElementName="internalpointoption", Type=typeof(PointOption))]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public IList OptionsA
        {
            get
            {
                // Both getters share this null check, so whichever runs first creates the single
                // collection and subscribes the handler once.
                if (this.pointOptions == null)
                {
                    this.pointOptions = new PointOptionCollection();
                    this.pointOptions.ListChanged += PointOptionsListChanged;
                }
                return this.pointOptions;
            }
        }

        [XmlIgnore]
        public PointOptionCollection Options
        {
            get
            {
                if (this.pointOptions == null)
                {
                    this.pointOptions = new PointOptionCollection();
                    this.pointOptions.ListChanged += PointOptionsListChanged;
                }
                return this.pointOptions;
            }
        }

        private void PointOptionsListChanged(object sender, ListChangedEventArgs e)
        {
            NotifyPropertyChanged("Options");
        }
    }
}
