/*
 * Extends a notch with a pair of double offsets, DeltaX and DeltaY, each raising a change
 * notification only when a different value is assigned.
 */
using System.Xml.Serialization;

namespace Talnonex.AccuMark.Data.Markers
{
	public class AngledNotch : Notch
	{
		private double m_DeltaX;
		private double m_DeltaY;

		#region Properties

		public double DeltaX
		{
			get { return m_DeltaX; }
			set
			{
				if (value != m_DeltaX)
				{
					m_DeltaX = value;
					NotifyPropertyChanged("DeltaX");
				}
			}
		}

		public double DeltaY
		{
			get { return m_DeltaY; }
			set
			{
				if (value != m_DeltaY)
				{
					m_DeltaY = value;
					NotifyPropertyChanged("DeltaY");
				}
			}
		}

		#endregion
	}
}
