/*
 * Describes a construct in a marker: its name, piece name and size, plot and cut flags, construct
 * type, a list of location points and a repeat offset.
 */
using System.Collections.Generic;

namespace Talnonex.AccuMark.DataModels.Markers
{
    public class MarkerConstruct
    {
        public MarkerConstruct()
        {
            Plot = false;
            Cut = false;

            // LocationVector starts empty and Repeat at its own (0, 0) point, so neither needs a
            // null check.
            LocationVector = new List<MarkerXYPoint>();
            Repeat = new MarkerXYPoint();
            Repeat.X = 0.0;
            Repeat.Y = 0.0;
        }

        public string Name { get; set; }

        public string PieceName { get; set; }

        public string Size { get; set; }

        public bool Plot { get; set; }

        public bool Cut { get; set; }

        public MarkerConstructType ConstructType { get; set; }

        public List<MarkerXYPoint> LocationVector { get; set; }

        public MarkerXYPoint Repeat { get; set; }
    }
}
