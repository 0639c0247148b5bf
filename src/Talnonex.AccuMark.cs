using Talnonex.AccuMark;
using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace Talnonex.AccuMark
{
	public static class NameChecker
	{
		public const int DatabaseVersion4 = 4;

		public const int DatabaseVersion5 = 5;

		public const int MaxDataItemV4Length = 20;

		public const int MaxDataItemV4Bytes = 10;

		public const int MaxDataItemV5Length = 50;

		public const int MaxDataItemV5Bytes = 100;

		public const int MaxModelOptionLength = 6;

		public const int MaxSizeItemV4Length = 6;

		public const int MaxSizeItemV4Bytes = 3;

		public const int MaxSizeItemV5Length = 30;

		public const int MaxSizeItemV5Bytes = 60;

		public const int MaxStorageAreaV4Length = 265;

		public const int MaxStorageAreaV4Bytes = 128;

		public const int MaxStorageAreaV5Length = 256;

		public const int MaxStorageAreaV5Bytes = 514;

		public const int MaxModelCommentLength = 40;

		public const int MaxOrderNumberLength = 20;

		public const int MaxOrderNumberV4Length = 20;

		public const int MaxOrderNumberV4Bytes = 10;

		public const int MaxOrderNumberV5Length = 50;

		public const int MaxOrderNumberV5Bytes = 100;

		public const char ReplacementCharacter = '-';

		private static IAccumarkNameValidator _default = new AccumarkNameValidator();

		public readonly static char[] AllowedSpecialCharacters;
		public static IAccumarkNameValidator Default => NameChecker._default;
		public static string CheckRequiredDataItemName(int dbVersion, string name, AccuMarkDataType accuMarkDataType)
		{
			if (string.IsNullOrEmpty(name))
			{
				throw new ArgumentException(Strings.namerequired);
			}
			int maxLength = MaxDataItemV5Length;
			int maxBytes = MaxDataItemV5Bytes;
			if (dbVersion > 0 && dbVersion <= DatabaseVersion4)
			{
				maxLength = MaxDataItemV4Length;
				maxBytes = 20;
			}
			return NameChecker.ParseDataItemName(name, maxLength, maxBytes);
		}

		public static bool IsRequiredDataItemNameValid(int dbVersion, string name, AccuMarkDataType accuMarkDataType, StringValidationErrorInfo info = null)
		{
			int maxLength = MaxDataItemV5Length;
			int maxBytes = MaxDataItemV5Bytes;
			if (dbVersion > 0 && dbVersion <= DatabaseVersion4)
			{
				maxLength = MaxDataItemV4Length;
				maxBytes = MaxDataItemV4Bytes;
			}
			return NameChecker.IsNameValid(name, 1, maxLength, maxBytes, info, true);
		}

		public static string CheckOptionalDataItemName(int dbVersion, string name, AccuMarkDataType accuMarkDataType)
		{
			if (name != null)
			{
				int maxLength = MaxDataItemV5Length;
				int maxBytes = MaxDataItemV5Bytes;
				if (dbVersion > 0 && dbVersion <= DatabaseVersion4)
				{
					maxLength = MaxDataItemV4Length;
					maxBytes = 20;
				}
				return NameChecker.ParseDataItemName(name, maxLength, maxBytes);
			}
			return string.Empty;
		}

		public static bool IsOptionalDataItemNameValid(int dbVersion, string name, AccuMarkDataType accuMarkDataType, StringValidationErrorInfo info = null)
		{
			int maxLength = MaxDataItemV5Length;
			int maxBytes = MaxDataItemV5Bytes;
			if (dbVersion > 0 && dbVersion <= DatabaseVersion4)
			{
				maxLength = MaxDataItemV4Length;
				maxBytes = 20;
			}
			return NameChecker.IsNameValid(name, 0, maxLength, maxBytes, info, true);
		}

		public static string CheckModelOptionName(string name)
		{
			return NameChecker.CheckGivenLength(name, MaxModelOptionLength, 6);
		}

		public static bool IsModelOptionNameValid(string name, StringValidationErrorInfo info = null)
		{
			return NameChecker.IsNameValid(name, 0, MaxModelOptionLength, 6, info, false);
		}

		public static string CheckSizeItem(int dbVersion, string item)
		{
			if (dbVersion > 0 && dbVersion <= DatabaseVersion4)
			{
				return NameChecker.CheckGivenLength(item, MaxSizeItemV4Length, MaxSizeItemV4Bytes);
			}
			return NameChecker.CheckGivenLength(item, MaxSizeItemV5Length, MaxSizeItemV5Bytes);
		}

		public static bool IsSizeItemNameValid(int dbVersion, string name, StringValidationErrorInfo info = null)
		{
			if (dbVersion > 0 && dbVersion <= DatabaseVersion4)
			{
				return NameChecker.IsNameValid(name, 0, MaxSizeItemV4Length, MaxSizeItemV4Bytes, info, false);
			}
			return NameChecker.IsNameValid(name, 0, MaxSizeItemV5Length, MaxSizeItemV5Bytes, info, false);
		}

		public static string CheckStorageAreaName(int dbVersion, string name)
		{
			if (string.IsNullOrEmpty(name))
			{
				throw new ArgumentException(Strings.storageareainvalidname);
			}
			if (dbVersion > 0 && dbVersion <= DatabaseVersion4)
			{
				return NameChecker.CheckGivenLength(name, MaxStorageAreaV4Length, 265);
			}
			return NameChecker.CheckGivenLength(name, MaxStorageAreaV5Length, MaxStorageAreaV5Bytes);
		}

		public static bool IsStorageAreaNameValid(int dbVersion, string name, StringValidationErrorInfo info = null)
		{
			if (dbVersion > 0 && dbVersion <= DatabaseVersion4)
			{
				return NameChecker.IsNameValid(name, 1, MaxStorageAreaV4Length, 265, info, false);
			}
			return NameChecker.IsNameValid(name, 1, MaxStorageAreaV5Length, MaxStorageAreaV5Bytes, info, false);
		}

		public static NumberValidationErrorInfo<T> ValidateNumber<T>(T number, T min, T max, string fieldName) where T : IComparable<T>
		{
			if (number.CompareTo(min) < 0)
			{
				return new NumberValidationErrorInfo<T>(number, min, max, NumberValidationError.BelowMin, fieldName);
			}
			if (number.CompareTo(max) >= 0)
			{
				return new NumberValidationErrorInfo<T>(number, min, max, NumberValidationError.AfterMax, fieldName);
			}
			return null;
		}

		public static bool IsNumberInRange(double number, double min, double max, NumberValidationErrorInfo<double> info = null)
		{
			bool result;
			if (info == null)
			{
				result = (number >= min && number <= max);
			}
			else
			{
				info.NumberValidationError = NumberValidationError.Ok;
				info.ValidatedValue = number;
				if (number < min)
				{
					info.NumberValidationError = NumberValidationError.BelowMin;
					info.Min = min;
					result = false;
				}
				else if (number > max)
				{
					info.NumberValidationError = NumberValidationError.AfterMax;
					info.Max = max;
					result = false;
				}
				else
				{
					result = true;
				}
			}
			return result;
		}

		public static bool IsNameLengthValid(string name, int minLength, int maxLength, int maxBytes, StringValidationErrorInfo error = null)
		{
			if (error != null)
			{
				error.Error = StringValidationError.Ok;
				error.ValidatedName = name;
			}
			bool result;
			if (string.IsNullOrEmpty(name) && minLength == 0 && maxLength > 0)
			{
				result = true;
			}
			else if (!NameChecker.IsMaxLengthValid(name, maxLength))
			{
				if (error != null)
				{
					error.Error = StringValidationError.LengthAfterMaximum;
					error.MaximumLength = maxLength;
				}
				result = false;
			}
			else if (!NameChecker.IsMaxBytesValid(name, maxBytes))
			{
				if (error != null)
				{
					error.Error = StringValidationError.LengthAfterMaximum;
					error.MaximumLength = maxLength;
				}
				result = false;
			}
			else if (!NameChecker.IsMinLengthValid(name, minLength))
			{
				if (error != null)
				{
					error.Error = StringValidationError.LengthBelowMinimum;
					error.MimimumLength = minLength;
				}
				result = false;
			}
			else
			{
				result = true;
			}
			return result;
		}

		public static bool IsNameValid(string name, int minLength, int maxLength, int maxBytes, StringValidationErrorInfo error = null, bool checkCharacters = true)
		{
			bool result;
			if (!NameChecker.IsNameLengthValid(name, minLength, maxLength, maxBytes, error))
			{
				result = false;
			}
			else
			{
				int invalidCharIndex;
				if (checkCharacters && !NameChecker.ContainsValidCharacters(name, out invalidCharIndex, false))
				{
					if (error != null)
					{
						error.Error = StringValidationError.InvalidCharacter;
						error.InvalidCharacterIndex = invalidCharIndex;
					}
					result = false;
				}
				else
				{
					result = true;
				}
			}
			return result;
		}

		public static bool IsFabricNameValid(string name, int minLength, int maxLength, int maxBytes, StringValidationErrorInfo error = null, bool checkCharacters = true)
		{
			bool result;
			if (!NameChecker.IsNameLengthValid(name, minLength, maxLength, maxBytes, error))
			{
				result = false;
			}
			else
			{
				int invalidCharIndex;
				if (checkCharacters && !NameChecker.ContainsValidCharacters(name, out invalidCharIndex, true))
				{
					if (error != null)
					{
						error.Error = StringValidationError.InvalidCharacter;
						error.InvalidCharacterIndex = invalidCharIndex;
					}
					result = false;
				}
				else
				{
					result = true;
				}
			}
			return result;
		}

		public static string CheckModelComment(string comment)
		{
			return NameChecker.CheckGivenLength(comment, MaxModelCommentLength, 6);
		}

		public static bool IsModelCommentValid(string name, StringValidationErrorInfo info = null)
		{
			return NameChecker.IsNameValid(name, 0, MaxModelCommentLength, 40, info, false);
		}

		private static bool IsMaxBytesValid(string name, int maxBytes)
		{
			bool result;
			if (string.IsNullOrEmpty(name))
			{
				result = (0 <= maxBytes);
			}
			else
			{
				result = (Encoding.GetEncoding(0).GetByteCount(name) <= maxBytes);
			}
			return result;
		}

		private static bool IsMaxLengthValid(string name, int maxLength)
		{
			bool result;
			if (string.IsNullOrEmpty(name))
			{
				result = (0 <= maxLength);
			}
			else
			{
				result = (name.Length <= maxLength);
			}
			return result;
		}

		private static bool IsMinLengthValid(string name, int minLength)
		{
			bool result;
			if (string.IsNullOrEmpty(name))
			{
				result = (minLength == 0);
			}
			else
			{
				result = (name.Length >= minLength);
			}
			return result;
		}

		private static string CheckGivenLength(string name, int length, int maxBytes)
		{
			string result;
			if (string.IsNullOrEmpty(name))
			{
				result = string.Empty;
			}
			else
			{
				StringBuilder stringBuilder = new StringBuilder(name);
				if (stringBuilder.Length > length)
				{
					stringBuilder.Remove(length, stringBuilder.Length - length);
				}
				result = stringBuilder.ToString();
			}
			return result;
		}

		private static bool ContainsValidCharacters(string name, out int invalidCharIndex, bool canStartWithDash = false)
		{
			invalidCharIndex = -1;
			name = name ?? string.Empty;
			bool result;
			if (!canStartWithDash && name.StartsWith("-"))
			{
				invalidCharIndex = 0;
				result = false;
			}
			else if (name.Length > 0 && char.IsWhiteSpace(name[0]))
			{
				invalidCharIndex = 0;
				result = false;
			}
			else
			{
				for (int i = 0; i < name.Length; i++)
				{
					if (!NameChecker.IsCharacterValid(name[i]))
					{
						invalidCharIndex = i;
						return false;
					}
				}
				result = true;
			}
			return result;
		}

		private static bool IsCharacterValid(char testChar)
		{
			bool result;
			for (int i = 0; i < NameChecker.AllowedSpecialCharacters.Length; i++)
			{
				if (NameChecker.AllowedSpecialCharacters[i] == testChar)
				{
					return true;
				}
			}
			if (char.IsDigit(testChar))
			{
				result = true;
			}
			else if (char.IsLetter(testChar))
			{
				result = true;
			}
			else
			{
				result = false;
			}
			return result;
		}

		public static string ReplaceInvalidNameChars(string inputString, char validChar)
		{
			StringBuilder stringBuilder = new StringBuilder();
			for (int i = 0; i < inputString.Length; i++)
			{
				char c = inputString[i];
				if (NameChecker.IsCharacterValid(c))
				{
					stringBuilder.Append(c);
				}
				else
				{
					stringBuilder.Append(validChar);
				}
			}
			return stringBuilder.ToString();
		}

		private static string StripInvalidNameCharacters(string name)
		{
			if (name.StartsWith("-"))
			{
				name = name.Substring(1);
			}
			string text = name;
			for (int i = 0; i < text.Length; i++)
			{
				char c = text[i];
				if (!NameChecker.IsCharacterValid(c))
				{
					name = name.Replace(c, ReplacementCharacter);
				}
			}
			return name;
		}

		private static string ParseDataItemName(string name, int maxlength, int maxBytes)
		{
			return NameChecker.StripInvalidNameCharacters(NameChecker.CheckGivenLength(name, maxlength, maxBytes).ToUpper(CultureInfo.InvariantCulture));
		}
		static NameChecker()
		{
			NameChecker.AllowedSpecialCharacters = new char[] { ' ', '-', '_', '\u0080', '\u008E', '\u0099', '\u009A', '\u00A5' };
		}
	}
	public class SortableBindingList<T> : BindingList<T>
	{
		private bool m_IsSorted;

		private ListSortDirection m_SortDirection;

		private PropertyDescriptor m_SortProperty;

		protected override bool SupportsSortingCore
		{
			get
			{
				return true;
			}
		}
		protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
		{
			List<T> list = this.Items as List<T>;
			if (list != null)
			{
				PropertyComparer<T> comparer = new PropertyComparer<T>(prop, direction);
				list.Sort(comparer);
				this.m_IsSorted = true;
				this.m_SortDirection = direction;
				this.m_SortProperty = prop;
			}
			else
			{
				this.m_IsSorted = false;
			}
			this.OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
		}

		protected override bool IsSortedCore
		{
			get
			{
				return this.m_IsSorted;
			}
		}
		protected override void RemoveSortCore()
		{
			this.m_IsSorted = false;
		}
		protected override ListSortDirection SortDirectionCore
		{
			get
			{
				return this.m_SortDirection;
			}
		}

		protected override PropertyDescriptor SortPropertyCore
		{
			get
			{
				return this.m_SortProperty;
			}
		}
	}
	public class SearchableSortableBindingList<T> : SortableBindingList<T>
	{
		protected override bool SupportsSearchingCore
		{
			get
			{
				return true;
			}
		}
		protected override int FindCore(PropertyDescriptor prop, object key)
		{
			if (prop == null)
			{
				foreach (T item in this.Items)
				{
					if (item.Equals(key))
					{
						return this.IndexOf(item);
					}
				}
			}
			else
			{
				foreach (T current in this.Items as List<T>)
				{
					object testKey = prop.GetValue(current);
					if (object.Equals(key, testKey))
					{
						return this.IndexOf(current);
					}
				}
			}
			return -1;
		}
	}
	public class StorageArea
	{
		public event EventHandler DataItemsChanged;

		private readonly string m_StorageAreaType;

		private IDataItemAccessStrategy m_DataItemAccessStrategy;

		private IDataItemEnumerationStrategy m_DataItemEnumerationStrategy;

		private IStorageAreaInformationStrategy m_StorageAreaInformationStrategy;

		private const string DllName = "gendb.dll";

		public string Device
		{
			get
			{
				return this.m_StorageAreaInformationStrategy.Device;
			}
		}
		public string Name
		{
			get
			{
				return this.m_StorageAreaInformationStrategy.Name;
			}
		}
		public string Path
		{
			get
			{
				return StorageArea.Combine(this.Device, this.Name);
			}
		}
		public string FullPath
		{
			get
			{
				return this.m_StorageAreaInformationStrategy.FullPath;
			}
		}
		public string FriendlyName
		{
			get
			{
				return this.m_StorageAreaInformationStrategy.FriendlyName;
			}
		}
		public int DbVersion
		{
			get
			{
				return this.m_StorageAreaInformationStrategy.DbVersion;
			}
		}
		public int Version
		{
			get
			{
				return this.m_StorageAreaInformationStrategy.Version;
			}
		}
		public bool Accessible
		{
			get
			{
				return this.m_StorageAreaInformationStrategy.Accessible;
			}
		}
		public DataItemCollection DataItems
		{
			get
			{
				return this.m_DataItemEnumerationStrategy.DataItems;
			}
		}
		public DataItemCollection Orders
		{
			get
			{
				return this.m_DataItemEnumerationStrategy.DataItemsOfType(AccuMarkDataType.Order);
			}
		}
		public DataItemCollection Cuts
		{
			get
			{
				return this.m_DataItemEnumerationStrategy.DataItemsOfType(AccuMarkDataType.Cut);
			}
		}
		public DataItemCollection Models
		{
			get
			{
				return this.m_DataItemEnumerationStrategy.DataItemsOfType(AccuMarkDataType.Model);
			}
		}
		public DataItemCollection Plots
		{
			get
			{
				return this.m_DataItemEnumerationStrategy.DataItemsOfType(AccuMarkDataType.Plot);
			}
		}
		public DataItemCollection Markers
		{
			get
			{
				return this.m_DataItemEnumerationStrategy.DataItemsOfType(AccuMarkDataType.Marker);
			}
		}
		public DataItemCollection UserEnvironments
		{
			get
			{
				return this.m_DataItemEnumerationStrategy.DataItemsOfType(AccuMarkDataType.UserEnvironment);
			}
		}
		public DataItemCollection Annotations
		{
			get
			{
				return this.m_DataItemEnumerationStrategy.DataItemsOfType(AccuMarkDataType.Annotation);
			}
		}
		public DataItemCollection BlockBuffers
		{
			get
			{
				return this.m_DataItemEnumerationStrategy.DataItemsOfType(AccuMarkDataType.BlockBuffer);
			}
		}
		public DataItemCollection LayLimits
		{
			get
			{
				return this.m_DataItemEnumerationStrategy.DataItemsOfType(AccuMarkDataType.LayLimit);
			}
		}
		public DataItemCollection NotchEnvironments
		{
			get
			{
				return this.m_DataItemEnumerationStrategy.DataItemsOfType(AccuMarkDataType.NotchEnvironment);
			}
		}
		public DataItemCollection MatchingRules
		{
			get
			{
				return this.m_DataItemEnumerationStrategy.DataItemsOfType(AccuMarkDataType.Matching);
			}
		}
		public DataItemCollection Pieces
		{
			get
			{
				return this.m_DataItemEnumerationStrategy.DataItemsOfType(AccuMarkDataType.Piece);
			}
		}
		public DataItemCollection Alterations
		{
			get
			{
				return this.m_DataItemEnumerationStrategy.DataItemsOfType(AccuMarkDataType.Alteration);
			}
		}
		public DataItemCollection SizeCodes
		{
			get
			{
				return this.m_DataItemEnumerationStrategy.DataItemsOfType(AccuMarkDataType.SizeCode);
			}
		}
		public DataItemCollection RawPieces
		{
			get
			{
				return this.m_DataItemEnumerationStrategy.DataItemsOfType(AccuMarkDataType.RawPiece);
			}
		}
		public DataItemCollection LayRules
		{
			get
			{
				return this.m_DataItemEnumerationStrategy.DataItemsOfType(AccuMarkDataType.LayRule);
			}
		}
		public DataItemCollection CutterEnvironments
		{
			get
			{
				return this.m_DataItemEnumerationStrategy.DataItemsOfType(AccuMarkDataType.CutterEnvironment);
			}
		}
		public DataItemCollection LayRuleSearches
		{
			get
			{
				return this.m_DataItemEnumerationStrategy.DataItemsOfType(AccuMarkDataType.LayRuleSearch);
			}
		}
		public DataItemCollection MarkerPlotEnvironments
		{
			get
			{
				return this.m_DataItemEnumerationStrategy.DataItemsOfType(AccuMarkDataType.MarkerPlotEnvironment);
			}
		}
		public DataItemCollection PiecePlotEnvironments
		{
			get
			{
				return this.m_DataItemEnumerationStrategy.DataItemsOfType(AccuMarkDataType.PiecePlotEnvironment);
			}
		}
		public DataItemCollection PieceLists
		{
			get
			{
				return this.m_DataItemEnumerationStrategy.DataItemsOfType(AccuMarkDataType.PieceList);
			}
		}
		public DataItemCollection Gradings
		{
			get
			{
				return this.m_DataItemEnumerationStrategy.DataItemsOfType(AccuMarkDataType.Grading);
			}
		}
		public string StorageAreaType
		{
			get
			{
				return this.m_StorageAreaType;
			}
		}
		public T LoadTypedDataItem<T>(string itemName) where T : AccuMarkData
		{
			T t = (T)this.m_DataItemAccessStrategy.LoadDataItem(typeof(T), itemName);
			t.StorageArea = this;
			return t;
		}
		public T LoadTypedDataItem<T>(DataItem dataItem) where T : AccuMarkData
		{
			return this.LoadTypedDataItem<T>(dataItem.Name);
		}
		public AccuMarkData LoadDataItem(DataItem item)
		{
			AccuMarkData accuMarkData = this.m_DataItemAccessStrategy.LoadDataItem(item);
			accuMarkData.StorageArea = this;
			return accuMarkData;
		}
		[DllImport(DllName, EntryPoint = "ExportRasterImage")]
		private static extern int ExportRasterImage(string saPath, string itemName, int typeIdx, string imagePath);
		public string ExportRasterImage(string itemName, AccuMarkDataType type)
		{
			string tempFileName = System.IO.Path.GetTempFileName();
			string result;
			if (StorageArea.ExportRasterImage(this.Path, itemName, (int)type, tempFileName) == 0)
			{
				System.IO.File.Delete(tempFileName);
				result = null;
			}
			else
			{
				result = tempFileName;
			}
			return result;
		}
		public void SaveDataItem(AccuMarkData item, string itemName, bool bRefresh = true)
		{
			item.DbVersion = this.DbVersion;
			if (this.DbVersion < 4)
			{
				throw new InvalidDataException(string.Format(Strings.InvalidStorageAreaStr, this.FullPath));
			}
			this.m_DataItemAccessStrategy.SaveDataItem(item, itemName);
			if (bRefresh)
			{
				this.m_DataItemEnumerationStrategy.Refresh();
			}
		}
		public void SaveDataItem(AccuMarkData item, bool bRefresh = true)
		{
			if (item == null)
			{
				throw new ArgumentNullException("item");
			}
			this.SaveDataItem(item, item.Name, bRefresh);
		}
		public override string ToString()
		{
			return string.Format(CultureInfo.InstalledUICulture, "{0}:{1}", new object[]
			{
				this.m_StorageAreaInformationStrategy.Device,
				this.m_StorageAreaInformationStrategy.Name
			});
		}
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
		public void Refresh()
		{
			this.m_DataItemEnumerationStrategy.Refresh();
		}
		public void DeleteDataItem(DataItem item, bool bRefresh = true)
		{
			if (item != null)
			{
				this.m_DataItemAccessStrategy.DeleteDataItem(item);
				if (bRefresh)
				{
					this.m_DataItemEnumerationStrategy.Refresh();
				}
			}
		}
		public void DeleteDataItem(Type type, string name, bool bRefresh = true)
		{
			if (!string.IsNullOrEmpty(name))
			{
				this.m_DataItemAccessStrategy.DeleteDataItem(type, name);
				if (bRefresh)
				{
					this.m_DataItemEnumerationStrategy.Refresh();
				}
			}
		}
		public void RenameDataItem(DataItem item, string newName, bool bRefresh = true)
		{
			if (item != null && !string.IsNullOrEmpty(newName))
			{
				this.m_DataItemAccessStrategy.RenameDataItem(item, newName);
				if (bRefresh)
				{
					this.m_DataItemEnumerationStrategy.Refresh();
				}
			}
		}
		public void RenameDataItem(Type type, string oldName, string newName, bool bRefresh = true)
		{
			if (!string.IsNullOrEmpty(oldName) && !string.IsNullOrEmpty(newName))
			{
				this.m_DataItemAccessStrategy.RenameDataItem(type, oldName, newName);
				if (bRefresh)
				{
					this.m_DataItemEnumerationStrategy.Refresh();
				}
			}
		}
		public DataItem TryFindDataItem(string name, AccuMarkDataType type)
		{
			return this.TryFindDataItem(new DataItem(this.DbVersion, name, type));
		}
		public DataItem TryFindDataItem(IDataItemID dataitem)
		{
			foreach (DataItem current in this.m_DataItemEnumerationStrategy.DataItemsOfType(dataitem.DataType))
			{
				if (current.Equals(dataitem))
				{
					return current;
				}
			}
			return null;
		}
		public static bool SplitDeviceArea(string fullName, out string device, out string area)
		{
			bool result = false;
			device = string.Empty;
			area = string.Empty;
			if (!string.IsNullOrEmpty(fullName))
			{
				string[] array = fullName.Split(new char[]
				{
					':'
				});
				if (array.Length == 2)
				{
					device = array[0] + ":";
					area = array[1];
					result = true;
				}
			}
			return result;
		}
		public static string Combine(string device, string area)
		{
			return StorageArea.NormalizeDevice(device) + area;
		}
		public static string NormalizeDevice(string device)
		{
			string result = string.Empty;
			if (!string.IsNullOrEmpty(device))
			{
				result = (device.EndsWith(":") ? device : (device + ":"));
			}
			return result;
		}
		public static bool NamesEqual(string name0, string name1)
		{
			return string.Equals(name0, name1, StringComparison.CurrentCultureIgnoreCase);
		}
		private StorageArea()
		{
		}
		internal StorageArea(string storageAreaType, IDataItemAccessStrategy dataItemAccess, IDataItemEnumerationStrategy dataItemEnumeration, IStorageAreaInformationStrategy storageAreaInformation)
		{
			this.m_StorageAreaType = storageAreaType;
			this.m_DataItemAccessStrategy = dataItemAccess;
			this.m_DataItemEnumerationStrategy = dataItemEnumeration;
			this.m_StorageAreaInformationStrategy = storageAreaInformation;
			this.m_DataItemEnumerationStrategy.DataItemCollectionChanged += delegate (object sender, EventArgs args)
			{
				EventHandler dataItemsChanged = this.DataItemsChanged;
				if (dataItemsChanged != null)
				{
					dataItemsChanged(this, new EventArgs());
				}
			};
		}
	}
	public class StorageAreaCollection : ReadOnlyCollection<StorageArea>
	{
		internal StorageAreaCollection(List<StorageArea> areas) : base(areas)
		{
		}
	}

	[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	[DebuggerNonUserCode]
	public class Strings
	{
		private static ResourceManager resourceMan;

		private static CultureInfo resourceCulture;

		internal Strings()
		{
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static ResourceManager ResourceManager
		{
			get
			{
				if (object.ReferenceEquals(Strings.resourceMan, null))
				{
					ResourceManager resourceManager = new ResourceManager("Talnonex.AccuMark.Strings", typeof(Strings).Assembly);
					Strings.resourceMan = resourceManager;
				}
				return Strings.resourceMan;
			}
		}
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static CultureInfo Culture
		{
			get
			{
				return Strings.resourceCulture;
			}
			set
			{
				Strings.resourceCulture = value;
			}
		}
		public static string CannotDetermineTypeFromGivenParameter
		{
			get
			{
				return Strings.ResourceManager.GetString("CannotDetermineTypeFromGivenParameter", Strings.resourceCulture);
			}
		}
		public static string CannotLoadDataWithNullDataItem
		{
			get
			{
				return Strings.ResourceManager.GetString("CannotLoadDataWithNullDataItem", Strings.resourceCulture);
			}
		}
		public static string CannotSetANullValueForOptions
		{
			get
			{
				return Strings.ResourceManager.GetString("CannotSetANullValueForOptions", Strings.resourceCulture);
			}
		}
		public static string couldnotcomparedataitems
		{
			get
			{
				return Strings.ResourceManager.GetString("couldnotcomparedataitems", Strings.resourceCulture);
			}
		}
		public static string errorsfoundinfields
		{
			get
			{
				return Strings.ResourceManager.GetString("errorsfoundinfields", Strings.resourceCulture);
			}
		}
		public static string field
		{
			get
			{
				return Strings.ResourceManager.GetString("field", Strings.resourceCulture);
			}
		}
		public static string Filenotfound
		{
			get
			{
				return Strings.ResourceManager.GetString("Filenotfound", Strings.resourceCulture);
			}
		}
		public static string heightnotnegative
		{
			get
			{
				return Strings.ResourceManager.GetString("heightnotnegative", Strings.resourceCulture);
			}
		}
		public static string invalidargument
		{
			get
			{
				return Strings.ResourceManager.GetString("invalidargument", Strings.resourceCulture);
			}
		}
		public static string invalidorigin
		{
			get
			{
				return Strings.ResourceManager.GetString("invalidorigin", Strings.resourceCulture);
			}
		}
		public static string InvalidStorageAreaStr
		{
			get
			{
				return Strings.ResourceManager.GetString("InvalidStorageAreaStr", Strings.resourceCulture);
			}
		}
		public static string Length_of_string_is_below_minimum_length
		{
			get
			{
				return Strings.ResourceManager.GetString("Length_of_string_is_below_minimum_length", Strings.resourceCulture);
			}
		}
		public static string Length_of_string_is_more_than_maximum_length
		{
			get
			{
				return Strings.ResourceManager.GetString("Length_of_string_is_more_than_maximum_length", Strings.resourceCulture);
			}
		}
		public static string Maximum_length_of_string_must_be_0
		{
			get
			{
				return Strings.ResourceManager.GetString("Maximum_length_of_string_must_be_0", Strings.resourceCulture);
			}
		}
		public static string Minimum_length_of_string_must_be_0
		{
			get
			{
				return Strings.ResourceManager.GetString("Minimum_length_of_string_must_be_0", Strings.resourceCulture);
			}
		}
		public static string Name_must_not_be_empty
		{
			get
			{
				return Strings.ResourceManager.GetString("Name_must_not_be_empty", Strings.resourceCulture);
			}
		}
		public static string namerequired
		{
			get
			{
				return Strings.ResourceManager.GetString("namerequired", Strings.resourceCulture);
			}
		}
		public static string quantitycannotbenegative
		{
			get
			{
				return Strings.ResourceManager.GetString("quantitycannotbenegative", Strings.resourceCulture);
			}
		}
		public static string storageareainvalidname
		{
			get
			{
				return Strings.ResourceManager.GetString("storageareainvalidname", Strings.resourceCulture);
			}
		}
		public static string String_contains_invalid_character
		{
			get
			{
				return Strings.ResourceManager.GetString("String_contains_invalid_character", Strings.resourceCulture);
			}
		}
		public static string String_s_valid
		{
			get
			{
				return Strings.ResourceManager.GetString("String_s_valid", Strings.resourceCulture);
			}
		}
		public static string substituteuint16
		{
			get
			{
				return Strings.ResourceManager.GetString("substituteuint16", Strings.resourceCulture);
			}
		}
		public static string upperright
		{
			get
			{
				return Strings.ResourceManager.GetString("upperright", Strings.resourceCulture);
			}
		}
		public static string upperrightmustbegreatherthanlowerleft
		{
			get
			{
				return Strings.ResourceManager.GetString("upperrightmustbegreatherthanlowerleft", Strings.resourceCulture);
			}
		}
		public static string utilizationinvalid
		{
			get
			{
				return Strings.ResourceManager.GetString("utilizationinvalid", Strings.resourceCulture);
			}
		}
		public static string Value
		{
			get
			{
				return Strings.ResourceManager.GetString("Value", Strings.resourceCulture);
			}
		}
		public static string Value_of_0_cannot_be_1
		{
			get
			{
				return Strings.ResourceManager.GetString("Value_of_0_cannot_be_1", Strings.resourceCulture);
			}
		}
		public static string Value_of_0_must_be_less_than_1
		{
			get
			{
				return Strings.ResourceManager.GetString("Value_of_0_must_be_less_than_1", Strings.resourceCulture);
			}
		}
		public static string Value_of_0_must_be_more_than_1
		{
			get
			{
				return Strings.ResourceManager.GetString("Value_of_0_must_be_more_than_1", Strings.resourceCulture);
			}
		}
		public static string widthnotnegative
		{
			get
			{
				return Strings.ResourceManager.GetString("widthnotnegative", Strings.resourceCulture);
			}
		}
	}
}
