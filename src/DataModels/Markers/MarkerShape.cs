/*
 * A piece shape as an ordered perimeter point list plus a list of internals, both starting empty.
 */
using System.Collections.Generic;

namespace Talnonex.AccuMark.DataModels.Markers
{
    public class MarkerShape
    {
        public MarkerShape()
        {
            PerimeterVector = new List<MarkerShapePoint>();
            InternalVector = new List<MarkerShapeInternal>();
        }

        public List<MarkerShapePoint> PerimeterVector { get; set; }

        public List<MarkerShapeInternal> InternalVector { get; set; }
    }
}
