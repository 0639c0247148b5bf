using System.Linq;
using System.Text;
using System.Collections.Generic;

namespace Talnonex.AccuMark
{
	/// <summary>
	/// A backslash-separated path with an optional "device:" prefix, always stored in normalized
	/// form. A trailing backslash marks a folder.
	/// </summary>
	public class Path 
	{
		/// <summary>
		///  The character that separates the elements of an AccuMark path. </summary>
		public const char DirectorySeparatorChar = '\\';

		public static bool IsValidFileName(string fileName)
		{
			if (string.IsNullOrWhiteSpace(fileName))
			{
				return false;
			}

			// Counts characters, so names longer than 50 characters are rejected.
			if(fileName.Count() > 50)
			{
				return false;
			}

			return !fileName.Contains(':') && !fileName.Contains('\\') && !fileName.Contains('/') && !fileName.Contains('?') && !fileName.Contains('*') && !fileName.Contains('"') && !fileName.Contains('<') && !fileName.Contains('>') && !fileName.Contains('|');
		}

		public static bool FileNamesEqual(string fileName0, string fileName1)
		{
			// Case-insensitive comparison under the current culture.
			return string.Equals(fileName0, fileName1, System.StringComparison.CurrentCultureIgnoreCase);
		}

		/// <summary> 
		///  Return the filename from the specified pathname. </summary>
		public static string GetName(string path)
		{
			// Only the backslash counts as a separator. A path ending in a backslash gives an
			// empty name, and a path with no backslash is returned whole.
			int offset = path.LastIndexOf('\\');
			if (offset < 0) return path;

			return path.Substring(offset + 1);
		}

		/// <summary> 
		///  Return the filepath from the specified pathname. </summary>
		public static string GetFolderPath(string filePath)
		{
			// A path with no backslash gives an empty string: "c" gives "".
			int offset = filePath.LastIndexOf('\\');

			string folderPath = string.Empty;
			if (offset >= 0)
				folderPath = filePath.Substring(0, offset);

			return folderPath;
		}

		/// <summary> 
		///  Combine two pathname pieces </summary>
		public static string Combine(string path1, string path2)
		{
			// An empty path1 gives -1 on both sides, so no backslash is added and path2 comes back
			// alone.
			if (path1.LastIndexOf("\\") != path1.Length - 1)
				path1 += "\\";

			return (path1 + path2);
		}

		/// <summary> 
		///  Normalize the specified pathname. </summary>
		public static string Normalize(string original)
		{
			// For example, " d:/sa//x/ " becomes "d:\sa\x\". A colon anywhere in the path adds the
			// colon back after the first segment only, and '#' is dropped as a separator.
			original = original.Trim();
			bool hasDevice = original.Contains(':');
			bool endsInBackslash = original.EndsWith("\\") || original.EndsWith("/");

			// Break apart the path at the nodes 
			string[] segments = original.Split(new char[] { '\\', '/', ':', '#' }, System.StringSplitOptions.RemoveEmptyEntries);
			// Input made only of separators or whitespace becomes empty, which makes the Path
			// invalid.
			if (segments.Length == 0) return string.Empty;
			
			if(hasDevice)
				segments[0] += ":";

			// Put the segments back together with only backslashes 
			var builder = new System.Text.StringBuilder();

			foreach (string seg in segments)
			{
				builder.Append(seg);
				builder.Append('\\');
			}
			// Clean up the path 
			if (!endsInBackslash)
				builder.Remove(builder.Length - 1, 1);	// remove the last backslash	
	
			return builder.ToString();
		}

		/// <summary> 
		///  Constructor that accepts a string representing the pathname. </summary>
		public Path(string pathString)
		{
			// A null path gives an empty, invalid Path instead of throwing.
			if (pathString == null)
			{
				String = string.Empty;
				return;
			}
			// Normalize the name and store it 
			String = Normalize(pathString);
		}

		/// <summary> 
		///  Default constructor. </summary>
		public Path() : this(string.Empty) { }


		/// <summary> 
		///  Constructor that accepts a string representing the pathname and 
		///  a boolean indicating whether or not the path is a folder.  This
		///  is useful for creating an object for a non-existent piece of data.</summary>
		public Path(string pathString, bool isFolder) : this(pathString + (isFolder ? "\\" : "")) { }


		/// <summary> 
		///  Constructor that accepts a device, path and boolean indicating whether or 
		///  not the path is a folder.</summary>
		public Path(string device, string area, bool isFolder = false) : this(string.Format("{0}:{1}", device, area), isFolder) { }

		/// <summary> 
		///  The string representing the entire pathname. </summary>
		public string String { get; private set; }

		public override string ToString()
		{
			return String;
		}
		/// <summary> 
		///  An array of strings representing the elements in the path. </summary>
		public string[] Elements
		{
			// The device element keeps its colon: "d:\sa\x" gives "d:", "sa", "x".
			get { return String.Split(new char[] { '\\' }, System.StringSplitOptions.RemoveEmptyEntries); }
		}
		/// <summary> 
		///  An string representing the filename at the end of the path </summary>
		public string FileName
		{
			get
			{
				if (IsFolder) return string.Empty;
				return GetName(String);
			}
		}
		/// <summary> 
		///  A Path object representing the file's folder, if pathname is a file, 
		///  or representing the pathname if it is a path. </summary>
		public Path FileFolderPath
		{
			get
			{
				// The parent string has no trailing backslash, so the returned Path is not
				// IsFolder: "d:\sa\x" gives "d:\sa".
				if (!IsFolder)
					return new Path(GetFolderPath(String));
				return new Path(String);
			}
		}

		/// <summary> 
		///  True if the path is valid </summary>
		public bool IsValid
		{
			get { return !string.IsNullOrEmpty(String); }
		}
		/// <summary> 
		///  True if the path ends in a backslash, indicating a folder. </summary>
		public bool IsFolder
		{
			// Folder status comes only from the trailing backslash, not from any storage lookup.
			get { return IsValid && String.EndsWith("\\"); }
		}
		/// <summary> 
		///  True if the path is not a folder. </summary>
		public bool IsFile
		{
			get { return !IsFolder; }
		}
		/// <summary> 
		///  True if the path does not contain a colon (no device) </summary>
		public bool IsRelative
		{
			// An empty path is neither relative nor a folder.
			get { return IsValid && !String.Contains(':'); }
		}
		/// <summary> 
		///  The device portion of the pathname, including the trailing colon </summary>
		public string Device
		{
			get
			{
				int offset = String.IndexOf(':');
				if (offset < 0) return string.Empty;

				return String.Substring(0, offset + 1);
			}
		}
		/// <summary> 
		///  The pathname sans device and device's trailing colon. </summary>
		public string PathWithoutDevice
		{
			get
			{
				string path = String;

				int offset = path.IndexOf(':');
				if (offset >= 0)
					path = path.Substring(offset + 2); // skip the device colon & the next '\\' 
				return path;
			}
		}

		/// <summary> 
		///  The storage area name sans device and device's trailing colon. </summary>
		public string SaWithoutDevice
		{
			get
			{
				string path = this.FileFolderPath.ToString();

				int offset = path.IndexOf(':');
				if (offset >= 0)
					path = path.Substring(System.Math.Min(offset + 2, path.Length));	// skip the device colon & the next '\\'
				return path;
			}
		}

		/// <summary> 
		///  Determines if the storage area at the path specified is a subarea of this path. </summary>
		public bool IsSubSA(string path)
		{
			// Both paths are compared as folders, so "d:\sa" counts as a sub-area of itself, and
			// "d:\sab" does not count as one of "d:\sa". The device and prefix checks are
			// case-sensitive.
			Path pathStorageArea = new Path(path, true);
			if (Device != pathStorageArea.Device)
				return false;
			
			if (pathStorageArea.String.StartsWith(new Path(String, true).String))
				return true;

			return false;
		}

		public bool Equals(Path other)
		{
			// Case-insensitive under the invariant culture. Throws if other is null.
			return String.Equals(other.String, System.StringComparison.InvariantCultureIgnoreCase);
		}
		/// <summary> 
		///  The folder of this pathname, with a backslash after the device. </summary>
		public string GetAbsolute()
		{
			// Returns the folder when there is a device, such as "d:\sa" for "d:\sa\x", and an
			// empty string when there is none.
			string path = this.FileFolderPath.ToString();
			int offset = path.IndexOf(':');
			if (offset >= 0)
			{
				string absolute = path.Substring(offset + 1);
				if(!absolute.StartsWith("\\"))
					path = Combine(path.Substring(0, offset + 1), absolute);
				return path;
			}
			return string.Empty;
		}
	}
}
