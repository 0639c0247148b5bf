using System;
using System.ComponentModel;

namespace Talnonex.AccuMark.Generics
{
    public partial class ObjectPoint<T> : IPoint<T>, IComparable<IPoint<T>>, IEquatable<IPoint<T>> 
        where T : IComparable<T>
    {
        /// <summary>
        /// Both coordinates start as default(T), so the parameterless constructor gives (0,0) for
        /// numeric T.
        /// </summary>
        private T m_X;
        private T m_Y;

        //Contructor making an etmpty point.
        public ObjectPoint()
        {
            //Nothing to do. we took care of this in the default values
        }

        //Constructor to initilize a point to specific value.
        public ObjectPoint(T x, T y)
        {
            m_X = x;
            m_Y = y;
        }

        //Constructor to copy out a normal point struct
        public ObjectPoint(Point<T> point)
        {
            m_X = point.X;
            m_Y = point.Y;
        }

        #region Properties

        /// <summary>
        /// X axis
        /// </summary>
        [Description("The X coordinate of the point")]
        public T X
        {
            get { return m_X; }
            set { m_X = value; }
        }

        /// <summary>
        /// The y-axis.
        /// </summary>
        [Description("The Y coordinate of the point")]
        public T Y
        {
            get { return m_Y; }
            set { m_Y = value; }
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Equality is by coordinates, so any IPoint with the same X and Y is equal, including a
        /// Point&lt;T&gt;.
        /// </summary>
        public override bool Equals(object obj)
        {
            var point = obj as IPoint<T>;
            if (point == null)
                return false;

            return CompareTo(point) == 0;
        }

        public override int GetHashCode()
        {
            // Hashes through Point so that an ObjectPoint and a Point with equal coordinates hash
            // alike.
            return new Point<T>(m_X, m_Y).GetHashCode();
        }

        #endregion

        #region IEquatable<IPoint<T>> Members

        /// <summary>
        /// A null other gives false, because CompareTo returns 1 for null.
        /// </summary>
        public bool Equals(IPoint<T> other)
        {
            return (CompareTo(other) == 0);
        }

        #endregion
    }
}
