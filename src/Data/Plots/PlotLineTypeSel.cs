/*
 * A command holding a 16-bit line-type number, serialized as "LineTypeSel". CreateSegments casts
 * it to LineType for the geometry commands that follow.
 */
using System;
using System.Xml.Serialization;

namespace Talnonex.AccuMark.Data.Plots
{
    [XmlRoot("LineTypeSel")]
    public class PlotLineTypeSel : PlotCommand
    {
        private Int16 m_Value;


        /// <summary>
        /// Selected line type.
        /// </summary>
        [XmlAttribute]
        public Int16 Value
        {
            get { return m_Value; }
            set
            {
                if (value != m_Value)
                {
                    m_Value = value;
                    this.NotifyPropertyChanged("Value");
                }
            }
        }
    }
}
