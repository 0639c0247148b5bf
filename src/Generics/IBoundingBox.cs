/*
 * Box contract over any coordinate type: position and size can be set, the four edges can only be
 * read, and Union combines it with another box.
 */
namespace Talnonex.AccuMark.Generics
{
    public interface IBoundingBox<T>
    {
        T X { get; set; }

        T Y { get; set; }

        T Left { get; }

        T Top { get; }

        T Right { get; }

        T Bottom { get; }

        T Width { get; set; }

        T Height { get; set; }

        bool IsEmpty { get; }

        IBoundingBox<T> Union(IBoundingBox<T> other);
    }
}
