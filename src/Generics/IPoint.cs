/*
 * A point with settable X and Y that can be ordered against other points.
 */
using System;

namespace Talnonex.AccuMark.Generics
{
    public interface IPoint<T> : IComparable<IPoint<T>>
    {
        T X { get; set; }

        T Y { get; set; }
    }
}
