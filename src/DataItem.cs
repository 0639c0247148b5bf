/*
 * Holds one named AccuMark data item with its type, size and the created, modified and
 * previous-modified stamps with their users, shaped for XmlSerializer with every property written
 * as an XML attribute. The name passes through NameChecker on construction and on every Name
 * assignment, checked against the item's current DbVersion and DataType. Two items count as equal
 * when both Name and DataType match, compared through the IDataItemID interface.
 */
using System;
using System.Xml.Serialization;

namespace Talnonex.AccuMark
{
	[XmlRoot]
	public class DataItem : IDataItemID
	{
		AccuMarkDataType m_Type;
		int m_Size;
		DateTime m_Created;
		String m_CreatedUser;
		DateTime m_Modified;
		String m_ModifiedUser;
		DateTime m_PreviousModified;
		String m_PreviousModifiedUser;
		/// <summary>
		/// Version passed to the name check until DbVersion is set; the parameterless constructor
		/// leaves it at 5.
		/// </summary>
		int m_DbVersion = 5;

		/// <summary>
		/// Used by XmlSerializer; leaves Name empty and DataType at its default, so a Name assigned
		/// before DataType or DbVersion is checked against those defaults.
		/// </summary>
		public DataItem()
		{ }

		private string m_Name= String.Empty;

		public DataItem(int dbVersion, string name, AccuMarkDataType type)
		{
			m_DbVersion = dbVersion;
			// Stores the value NameChecker returns, not the raw argument, so Name reports whatever
			// form the checker gives back.
			m_Name = NameChecker.CheckRequiredDataItemName(dbVersion, name, type);
			m_Type = type;
		}

		public DataItem(int dbVersion, string name, AccuMarkDataType type, int size, DateTime created, string createdUser, DateTime modified, String modifiedUser, DateTime previousModified, string previousModifiedUser)
		{
			m_DbVersion            = dbVersion;
			m_Name                 = NameChecker.CheckRequiredDataItemName(dbVersion, name, type);
			m_Type                 = type;
			m_Size                 = size;
			// Timestamps are stored exactly as passed here; only the property setters convert them
			// to local time.
			m_Created              = created;
			m_CreatedUser          = createdUser;
			m_Modified             = modified;
			m_ModifiedUser         = modifiedUser;
			m_PreviousModified     = previousModified;
			m_PreviousModifiedUser = previousModifiedUser;
		}

		[XmlAttribute(AttributeName = "version")]
		public int DbVersion
		{
			get { return m_DbVersion; }
			set { m_DbVersion = value; }
		}

		[XmlAttribute]
		public string Name
		{
			get { return m_Name; }
			// The check reads m_DbVersion and m_Type as they are at this moment, so the order in
			// which DbVersion, DataType and Name are assigned decides which rules apply.
			set { m_Name = NameChecker.CheckRequiredDataItemName(m_DbVersion, value, m_Type); }
		}

		[XmlAttribute]
		public AccuMarkDataType DataType
		{
			get { return m_Type; }
			set { m_Type = value; }
		}

		[XmlAttribute]
		public int Size
		{
			get { return m_Size; }
			set { m_Size = value; }
		}

		[XmlAttribute]
		public DateTime Created
		{
			get { return m_Created; }
			// ToLocalTime treats an Unspecified-kind value as UTC and leaves a Local one
			// unchanged, so values set through the property always read back as local time.
			set { m_Created = value.ToLocalTime(); }
		}

		[XmlAttribute]
		public String CreatedUser
		{
			get { return m_CreatedUser; }
			set { m_CreatedUser = value; }
		}

		[XmlAttribute]
		public DateTime Modified
		{
			get { return m_Modified; }
			set { m_Modified = value.ToLocalTime(); }
		}

		[XmlAttribute]
		public string ModifiedUser
		{
			get { return m_ModifiedUser; }
			set { m_ModifiedUser = value; }
		}

		[XmlAttribute]
		public DateTime PreviousModified
		{
			get { return m_PreviousModified; }
			set { m_PreviousModified = value.ToLocalTime(); }
		}

		[XmlAttribute]
		public string PreviousModifiedUser
		{
			get { return m_PreviousModifiedUser; }
			set { m_PreviousModifiedUser = value; }
		}

		public override string ToString()
		{
			return Name;
		}

		public override int GetHashCode()
		{
			// Returns the base object hash; Name and DataType play no part in it.
			return base.GetHashCode();
		}


		/// <summary>
		/// Name is compared with string ==, which is ordinal and case-sensitive, and DataType must
		/// match too: two items with the same name and different types are not equal. A null
		/// argument throws NullReferenceException.
		/// </summary>
		public static bool AreEqual(IDataItemID obj1, IDataItemID obj2)
		{
			return obj1.Name == obj2.Name && obj1.DataType == obj2.DataType;
		}

		/// <summary>
		/// Passes this as the first argument to AreEqual, so a null obj throws.
		/// </summary>
		public bool Equals(IDataItemID obj)
		{
			return AreEqual(this, obj);
		}
	}
}
