/*
 * A named shape built from a segment list, exposing its bounding box.
 */
using System.Collections.Generic;

namespace Talnonex.AccuMark.Generics
{
    public interface IPolygon<T>
    {
        #region Properties

        string Name { get; set; }

        IList<ISegment<T>> Segments { get; }

        IBoundingBox<T> BoundingBox { get; }

        #endregion
    }
}
