using System;

namespace Talnonex.AccuMark
{
	/// <summary>
	/// Store the name of a new item that is replacing the old one.
	/// The name can be automatically computed if it is not set.
	/// This can also be used to get the original name.
	/// Automatically checks the name for validity.
	/// </summary>
	public class DataItemName
	{
		public bool IsRequired { get; private set; }

		private string _name;
		private AccuMarkDataType DataType { get; set; }

		/// <summary>
		/// Create a data item name.
		/// </summary>
		/// <param name="dbVersion"></param>
		/// <param name="name">The name to store</param>
		/// <param name="accuMarkDataType">The data type related to this object</param>
		/// <param name="isRequired">Whether the name is required at any cost or not</param>
		public DataItemName(int dbVersion, string name, AccuMarkDataType accuMarkDataType, bool isRequired = false)
		{
			// DbVersion, DataType and IsRequired are set before SetName because the check depends
			// on them. Changing DbVersion later does not recheck the stored name.
			DbVersion = dbVersion;
			DataType = accuMarkDataType;
			IsRequired = isRequired;
			SetName(name);
		}

		/// <summary>
		/// To get the name of this item computed, or to set the name
		/// </summary>
		public string Name
		{
			get
			{
				return _name;
			}
			set
			{
				SetName(value);
			}
		}

		/// <summary>
		/// Check for the validity  
		/// </summary>
		/// <param name="name"></param>
		private void SetName(string name)
		{			
			if (IsRequired)
			{
				_name = NameChecker.CheckRequiredDataItemName(DbVersion, name, DataType);
			}
			else
			{
				_name = NameChecker.CheckOptionalDataItemName(DbVersion, name, DataType);
			}
		}

		/// <summary>
		/// Get the database version
		/// </summary>
		public int DbVersion { get; set; }

		/// <summary>
		/// Equality and the hash code use only the checked name. Data type, version and IsRequired
		/// are ignored.
		/// </summary>
		public bool Equals(DataItemName other)
		{
			if (ReferenceEquals(null, other)) return false;
			if (ReferenceEquals(this, other)) return true;
			return Equals(other._name, _name);
		}

		public override bool Equals(Object obj)
		{
			if (ReferenceEquals(null, obj)) return false;
			if (ReferenceEquals(this, obj)) return true;
			// The type must match exactly, so a subclass instance never equals a DataItemName.
			if (obj.GetType() != typeof(DataItemName)) return false;
			return Equals((DataItemName)obj);
		}

		public override int GetHashCode()
		{
			return (_name != null ? _name.GetHashCode() : 0);

		}
	}
}
