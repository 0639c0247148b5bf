using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Talnonex.AccuMark.Generics
{
	public partial class Point<T> : INotifyPropertyChanged, IPoint<T>, IComparable<IPoint<T>>, IEquatable<IPoint<T>> where T : IComparable<T>
	{
		#region Data Members

		private T m_X;
		private T m_Y;
		#endregion

		#region Constructor

		public Point()
		{
		}

		/// <summary>
		/// Constructor that initialize a point's X and Y value with the values passed in.
		/// </summary>
		/// <param name="x"></param>
		/// <param name="y"></param>
		public Point(T x, T y)
		{
			m_X = x;
			m_Y = y;
		}

		/// <summary>
		/// Constructor that initialize a point's X and Y value with the values of another point. 
		/// </summary>
		/// <param name="point"></param>
		public Point(Point<T> point)
		{
			// Copies the coordinate values but not the PropertyChanged handlers. Throws if point
			// is null.
			m_X = point.X;
			m_Y = point.Y;
		}
		#endregion

		#region Public Properties

		/// <summary>
		/// Gets or sets the value of the point's X coordinate.
		/// </summary>
		[XmlAttribute]
		[Description("The X coordinate of the point")]
		public T X
		{
			get { return m_X; }
			// Raises PropertyChanged on every set, even when the value does not change.
			set { m_X = value; NotifyPropertyChanged("X"); }
		}

		/// <summary>
		/// Gets or sets the value of the point's Y coordinate.
		/// </summary>
		[XmlAttribute]
		[Description("The Y coordinate of the point")]
		public T Y
		{
			get { return m_Y; }
			set { m_Y = value; NotifyPropertyChanged("Y"); }
		}
		#endregion

		#region Public Methods

		/// <summary>
		/// Overloaded: Overrides Object.Equals(Object).
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public override bool Equals(object obj)
		{
			IPoint<T> otherPoint = obj as IPoint<T>;
			if (otherPoint != null)
			{
				// Equality is by coordinates with any IPoint implementation, not by reference.
				return (CompareTo(otherPoint) == 0);
			}
			return false;
		}

		public override int GetHashCode()
		{
			// Null coordinates hash as 0. For int, (1,2) gives 1*31+2 = 33.
			return (m_X == null ? 0 : m_X.GetHashCode()) * 31 + (m_Y == null ? 0 : m_Y.GetHashCode());
		}

		public bool Equals(IPoint<T> other)
		{
			return (CompareTo(other) == 0);
		}
		#endregion

		#region INotifyPropertyChanged

		/// <summary>
		/// Occurs when the value of a property is changed. 
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		protected void NotifyPropertyChanged(string property)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(property));
			}
		}

		#endregion
	}
}
