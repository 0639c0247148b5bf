/*
 * One internal of a shape: a combined label string, empty by default, and its ordered point list.
 */
using System.Collections.Generic;

namespace Talnonex.AccuMark.DataModels.Markers
{
    public class MarkerShapeInternal
    {
        public MarkerShapeInternal()
        {
            InternalLabelCombined = string.Empty;
            PointVector = new List<MarkerShapePoint>();
        }

        public string InternalLabelCombined { get; set; }

        public List<MarkerShapePoint> PointVector { get; set; }
    }
}
