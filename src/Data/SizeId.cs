/*
 * Size identifier holding a name or number as text, tagged Alpha or Numeric, together with the
 * database version used to check it.
 */
using System;
using System.Xml.Serialization;
using System.Globalization;

namespace Talnonex.AccuMark.Data
{
	public class SizeId
	{
		private SizeIdType m_Type = SizeIdType.Alpha; 
		private string m_Value = string.Empty;
		private int m_DbVersion = 5;

		public SizeId()
		{
		}

		public SizeId(int dbVersion, short size)
		{
			// DbVersion must be set before Value, because the Value setter passes DbVersion to the
			// name check; changing DbVersion later does not recheck Value.
			m_DbVersion = dbVersion;
			m_Type = SizeIdType.Numeric;
			Value = size.ToString(CultureInfo.CurrentUICulture);
		}

		public SizeId(int dbVersion, string size)
		{
			m_DbVersion = dbVersion;
			m_Type = SizeIdType.Alpha;
			Value = size;
		}

		[XmlAttribute]
		public int DbVersion
		{
			get { return m_DbVersion; }
			set { m_DbVersion = value; }
		}

		[XmlAttribute]
		public SizeIdType Type
		{
			get { return m_Type; }
			set { m_Type = value; }
		}

		[XmlAttribute]
		public string Value
		{
			get { return m_Value; }
			set 
			{ 
				m_Value = NameChecker.CheckSizeItem(DbVersion, value);
			}
		}
	}
}
