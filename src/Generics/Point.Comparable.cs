using System;

namespace Talnonex.AccuMark.Generics
{
	public partial class Point<T>
	{
		#region IComparable<IPoint<T>> Members

		/// <summary>
		/// Orders points by X, then by Y: 0 when both coordinates are equal.
		/// </summary>
		public int CompareTo(IPoint<T> other)
		{
			// A null point sorts before any point.
			if (other == null)
			{
				return 1;
			}
			// X is compared first, and Y only breaks a tie.
			int result = X.CompareTo(other.X);
			return result != 0 ? result : Y.CompareTo(other.Y);
		}

		#endregion
	}
}
