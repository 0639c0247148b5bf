/*
 * Carries the data type, data item and storage area involved in an AccuMark data event; the
 * constructor sets all three, and each can be reassigned later.
 */
using System;

namespace Talnonex.AccuMark
{
	public class AccuMarkDataEventArgs : EventArgs
	{
		public AccuMarkDataEventArgs(AccuMarkDataType type, AccuMarkData data, StorageArea area)
		{
			m_Type = type;
			m_Data = data;
			m_Area = area;
		}
		private AccuMarkDataType m_Type;
		public AccuMarkDataType DataType
		{
			get { return m_Type; }
			set { m_Type = value; }
		}

		private AccuMarkData m_Data;

		public AccuMarkData Data
		{
			get { return m_Data; }
			set { m_Data = value; }
		}

		private StorageArea m_Area;

		public StorageArea StorageArea
		{
			get { return m_Area; }
			set { m_Area = value; }
		}
	}
}
