/*
 * Stores a rectangle as left, top, width and height of a comparable type T, and derives right and
 * bottom by addition. Arithmetic and comparison go through static operator delegates taken from
 * GenericOperatorFactory, so the same code serves any T that factory supports. Union builds the
 * smallest rectangle covering two boxes, and equality compares the four stored components one by
 * one.
 */
using System;

namespace Talnonex.AccuMark.Generics
{
    public class BoundingBox<T> : IEquatable<IBoundingBox<T>>, IBoundingBox<T> where T : IComparable<T>
    {      
        private T m_Left;
        private T m_Top;
        private T m_Width;
        private T m_Height;

        #region Constructors

        public BoundingBox(T left, T top, T width, T height) {
            m_Left = left;
            m_Top = top;
            m_Width = width;
            m_Height = height;
        }

        public BoundingBox() { }

        #endregion

        #region Properties
        
        public T X {
            get { return m_Left; }
            set { m_Left = value; }
        }

        public T Left
        {
            get { return m_Left; }
        }

        public T Y {
            get { return m_Top; }
            set { m_Top = value; }
        }

        public T Top
        {
            get { return m_Top; }
        }

        public T Right {
            get { return addTT(m_Left, m_Width); }
        }

        public T Bottom {
            get { return addTT(m_Top, m_Height); }
        }
        
        public T Width {
            get { return m_Width; }
            set { m_Width = value; }
        }

        public T Height {
            get { return m_Height; }
            set { m_Height = value; }
        }

        /// <summary>
        /// True only when all four stored components compare equal to default(T), as for a box made
        /// with the parameterless constructor.
        /// </summary>
        public bool IsEmpty {
            get { return (m_Left.CompareTo(default(T)) == 0) && (m_Top.CompareTo(default(T)) == 0) && (m_Height.CompareTo(default(T)) == 0) && (m_Width.CompareTo(default(T)) == 0); }
        }
        #endregion

        /// <summary>
        /// Example: this (0,0,10,5) and other (4,2,10,10) give X 0 and Y 0, right edges 10 and 14
        /// so width 14, bottom edges 5 and 12 so height 12.
        /// </summary>
        public IBoundingBox<T> Union(IBoundingBox<T> other) {
            IBoundingBox<T> result = new BoundingBox<T>();

            // On a tie the other box's value is taken, which is the same number.
            if (lessThanTT(this.m_Left, other.Left)) {
                result.X = this.m_Left;
            } else {
                result.X = other.Left;
            }

            if (lessThanTT(this.m_Top, other.Top)) {
                result.Y = this.m_Top;
            } else {
                result.Y = other.Top;
            }

            // The width is measured from result.Left, so X must already be set above; the same
            // holds for Y before the height step.
            var ourRight = addTT(m_Left, m_Width);
            var otherRight = addTT(other.Left, other.Width);

            if (lessThanTT(otherRight, ourRight)) {
                result.Width = subTT(ourRight, result.Left);
            } else {
                result.Width = subTT(otherRight, result.Left);
            }

            var ourBottom = addTT(m_Top, m_Height);
            var otherBottom = addTT(other.Top, other.Height);

            if (lessThanTT(otherBottom, ourBottom)) {
                result.Height = subTT(ourBottom, result.Top);
            } else {
                result.Height = subTT(otherBottom, result.Top);
            }

            return result;
        }

        #region Overrides

        public override bool Equals(object obj)
        {
            IBoundingBox<T> test = obj as IBoundingBox<T>;
            if (test == null)
                return false;

            return this.Equals(test);
        }

        public override int GetHashCode()
        {
            // Position and size hashes are combined with a factor of 31, so swapping position and
            // size usually changes the hash.
            return new Point<T>(m_Left, m_Top).GetHashCode() * 31 + new Point<T>(m_Width, m_Height).GetHashCode();
        }

        #endregion

        /// <summary>
        /// Static initializers run once per constructed generic type, so each T resolves its
        /// operators a single time.
        /// </summary>
        static BinaryOperator<T, T, T>
            addTT = GenericOperatorFactory<T, T, T, BoundingBox<T>>.Add, 
            subTT = GenericOperatorFactory<T, T, T, BoundingBox<T>>.Subtract;

        static BinaryOperator<T, T, bool>
            lessThanTT = GenericOperatorFactory<T, T, bool, BoundingBox<T>>.LessThan,
            equalToTT = GenericOperatorFactory<T, T, bool, BoundingBox<T>>.EqualTo;

        #region IEquatable<IBoundingBox<T>> Members
        /// <summary>
        /// Uses the factory's EqualTo for each component, so two boxes are equal only when left,
        /// top, width and height all match.
        /// </summary>
        public bool Equals(IBoundingBox<T> other)
        {
            return equalToTT(m_Left, other.Left) 
                && equalToTT(m_Top, other.Top)
                && equalToTT(m_Width, other.Width)
                && equalToTT(m_Height, other.Height);
        }
        #endregion
    }
}
