/*
 * Named item that can be previewed: it holds a list of polygons and reports a bounding box.
 */
using System.Collections.Generic;

namespace Talnonex.AccuMark.Generics
{
    public interface IPreviewable<T>
    {
        #region Properties

        string Name { get; set; }

        IList<IPolygon<T>> Polygons { get; }

        IBoundingBox<T> BoundingBox { get; }

        #endregion
    }
}
