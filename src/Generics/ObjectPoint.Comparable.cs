namespace Talnonex.AccuMark.Generics
{
    public partial class ObjectPoint<T>
    {
        #region IComparable<IPoint<T>> Members

        /// <summary>
        /// Orders points as Point does: 0 when both coordinates are equal.
        /// </summary>
        public int CompareTo(IPoint<T> other)
        {
            // Delegates to Point so ordering and null handling match Point exactly: a null other
            // compares as 1.
            return new Point<T>(X, Y).CompareTo(other);
        }

        #endregion
    }
}
