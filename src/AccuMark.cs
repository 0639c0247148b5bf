/*
 * Acts as the static entry point for finding AccuMark storage areas, plus a few related helpers.
 * When the type initializes, it builds a list of storage-area sources: the built-in classic and
 * SQL enumerators, then any plug-in types named in the application config. StorageAreas walks
 * every source once, caches the combined collection and raises StorageAreasChanged. Refresh drops
 * that cache and rebuilds it, and the lookups by path, by device and name, or by subtree all
 * search the cached collection. The class also maps data-type enum values to CLR types, starts a
 * scan tool whose folder comes from the registry, and builds per-user or all-user profile file
 * paths, creating their folders.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Diagnostics;
using Talnonex.AccuMark.Data;
using Talnonex.AccuMark.StorageAreaImpl;
using System.Configuration;
using System.Reflection;
using Microsoft.Win32;
using System.Windows.Forms;
using Talnonex.AccuMark.Data.Markers;
using Talnonex.AccuMark.Data.Cuts;
using Talnonex.AccuMark.Configuration;

namespace Talnonex.AccuMark
{
	public static class AccuMark
	{
		#region DLL Imports
		private const string DllName = "DotNETCallSupport.dll";

		[DllImport(DllName)]
		public static extern void BroadcastAutoRefresh();

		[DllImport(DllName)]
		public static extern void InitRefresh();
		#endregion

		#region Properties and members

		/// <summary>
		/// Set during type initialization, so the config file is read and any plug-in assemblies
		/// are loaded before StorageAreas can read this list; the list order fixes the order in
		/// which areas appear.
		/// </summary>
		private static List<IEnumerable<StorageArea>> m_StorageAreaEnumerators = ConfigureStorageAreaEnumerators();
		/// <summary>
		/// Cached result of StorageAreas; null means the collection is rebuilt on the next read.
		/// </summary>
		private static StorageAreaCollection m_Collection;
		public static event EventHandler StorageAreasChanged;
		#endregion

		#region Storage Area Enumerators
		//============================================================================
		//
		// Function:		ConfigureStorageAreaEnumerators
		// Description:		Returns a collection of iterators over all of the storage 
		//					areas in the system.
		//
		private static List<IEnumerable<StorageArea>> ConfigureStorageAreaEnumerators()
		{
			// The built-in sources are added first, so their areas come before any plug-in areas
			// in the collection.
			var enumerators = new List<IEnumerable<StorageArea>>();
			enumerators.Add(new ClassicStorageAreaEnumerator());
			enumerators.Add(new SqlStorageAreaEnumerator());
			StorageAreaPlugInSection config =
				ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).GetSection("storageAreaPlugInSection") as StorageAreaPlugInSection;
			if (config != null)
			{
				foreach (StorageAreaPlugInElement element in config.Values)
				{
					if (!string.IsNullOrEmpty(element.Name) && !string.IsNullOrEmpty(element.Value))
					{
						// Each entry's value is read as "TypeName,AssemblyName": the first part
						// names the type and the second is the assembly file without its .dll
						// extension.
						string[] values = element.Value.Split(new char[] { ',' });
						Assembly assembly = Assembly.LoadFrom(values[1] + ".dll");
						Type enumeratorType = assembly.GetType(values[0]);
						// Needs a public parameterless constructor; an instance that is not an
						// IEnumerable<StorageArea> becomes null in the as cast and is not added.
						ConstructorInfo info = enumeratorType.GetConstructor(new Type[] { });
						IEnumerable<StorageArea> enumerator = info.Invoke(new object[] { }) as IEnumerable<StorageArea>;
						if (enumerator != null)
						{
							enumerators.Add(enumerator);
						}
					}
				}
			}
			return enumerators;
		}
		#endregion

		#region Public Api
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public static StorageAreaCollection StorageAreas
		{
			get
			{
				// Built on the first read or after Refresh; later reads return the cached instance
				// without enumerating the sources again.
				if (m_Collection == null)
				{
					var areas = new List<StorageArea>();

					foreach (var storageAreaIterator in m_StorageAreaEnumerators)
					{
						foreach (StorageArea storageArea in storageAreaIterator)
						{
							areas.Add(storageArea);
						}
					}

					m_Collection = new StorageAreaCollection(areas);
					EventHandler handler = StorageAreasChanged;
					if (handler != null)
					{
						// Raised with a null sender because the class is static; subscribers hear
						// about every rebuild, including the first one.
						handler(null, new EventArgs());
					}
				}
				return m_Collection;
			}
		}

		/// <summary>
		/// The database version allowed.
		/// </summary>
		public static int? DbVersionAllowed { get; set; }

		/// <summary>
		/// Indicates whether the installation is Asia Pacific Roaming enabled.
		/// </summary>
		public static bool IsAsiaPacific { get; set; }

		/// <summary>  Request that the storage area collection be re-evaluated.  
		///  Call this when the state of the system has changed and
		///  a new storage area collection should be produced.</summary>
		public static void Refresh()
		{
			// Clearing the cache and then reading StorageAreas forces an immediate rebuild, which
			// also raises StorageAreasChanged.
			m_Collection = null;
			var areaCollection = StorageAreas;
		}

		public static void CheckAndRunDataScan()
		{
			Process dataScan = new Process();
			// FileName comes from the registry. The process starts without the shell and is not
			// waited on; Dispose only releases this Process object while the tool keeps running.
			dataScan.StartInfo.FileName = GetV8Location("datascan.exe");
			dataScan.StartInfo.Arguments = "";
			dataScan.StartInfo.UseShellExecute = false;
			dataScan.Start();
			dataScan.Dispose();
		}

		private static string GetV8Location(string executable)
		{
			using (RegistryKey localMachine = Registry.LocalMachine)
			{
				using (RegistryKey subKey = localMachine.OpenSubKey(@"SOFTWARE\Talnonex\Location\V8\"))
				{
					if (subKey != null)
					{
						// The registry value named after the executable holds its folder. For
						// example, a value datascan.exe holding folder X yields X\datascan.exe
						// through System.IO.Path.Combine.
						string exeLocation = System.IO.Path.Combine(subKey.GetValue(executable).ToString(), executable);
						return exeLocation;
					}
				}
			}
			// Reached when the location key is absent.
			return null;
		}

		/// <summary> 
		///  Return the storage area object corresponding to the specified path.</summary> 
		public static StorageArea GetStorageArea(string path)
		{
			string device, area;
			// When the path cannot be split into a device and an area, no lookup happens and null
			// is returned.
			if (StorageArea.SplitDeviceArea(path, out device, out area))
			{
				return GetStorageArea(device, area);
			}
			return null;
		}

		/// <summary>
		/// Returns the storage areas located at or below the specified pathstring.
		/// </summary>
		public static IEnumerable<StorageArea> GetStorageAreaWithSubareas(string pathString)
		{
			return GetStorageAreasWithSubareas(pathString);
		}

		/// <summary>
		/// Returns the storage areas located at or below the specified pathstring.
		/// </summary>
		public static IEnumerable<StorageArea> GetStorageAreasWithSubareas(string pathString)
		{
			// Both sides are treated as folders, so the trailing backslash keeps prefixes honest.
			// For example, "C:\AM" becomes "C:\AM\", which includes "C:\AM\CUTS\" and "C:\AM\"
			// itself but not "C:\AMX\".
			Path pathName = new Path(pathString, true);
			List<StorageArea> subareas = new List<StorageArea>();

			foreach (StorageArea sa in StorageAreas)
			{
				if (pathName.IsSubSA(sa.Path))
					subareas.Add(sa);
			}
			return subareas;
		}

		/// <summary> 
		///  Return the storage area object corresponding to the specified device and name.</summary> 
		public static StorageArea GetStorageArea(string device, string name)
		{
			StorageAreaCollection sac = AccuMark.StorageAreas;
			device = StorageArea.NormalizeDevice(device);
			// For device D and name DATA, the string "D:DATA\" is normalized to "D:\DATA\". Each
			// area's path is made a folder the same way before comparing.
			Path pathName = new Path(device, name, true);

			foreach (StorageArea sa in sac)
			{
				Path p = new Path(sa.Path, true);
				// Path.Equals ignores case, so "d:\data\" matches "D:\DATA\"; the first match
				// wins.
				if (p.Equals(pathName)) return sa;
			}
			return null;
		}


		public static Type GetAccuMarkType(AccuMarkDataType dataType)
		{
			// Any value without a case, such as Invalid, yields null.
			switch (dataType)
			{
				case AccuMarkDataType.Alteration:
					return typeof(Data.Alterations.Alteration);
				case AccuMarkDataType.Annotation:
					return typeof(Data.Annotations.Annotation);
				case AccuMarkDataType.BlockBuffer:
					return typeof(Data.BlockBuffers.BlockBuffer);
				case AccuMarkDataType.Cut:
					return typeof(Cut);
				case AccuMarkDataType.LayLimit:
					return typeof(Data.LayLimits.LayLimit);
				case AccuMarkDataType.Marker:
					return typeof(Marker);
				case AccuMarkDataType.Matching:
					return typeof(Data.Matchings.Matching);
				case AccuMarkDataType.Model:
					return typeof(Data.Models.Model);
				case AccuMarkDataType.Order:
					return typeof(Data.Orders.Order);
				case AccuMarkDataType.LayRuleSearch:
					return typeof(Data.LayRuleSearches.LayRuleSearch);
				case AccuMarkDataType.UserEnvironment:
					return typeof(Data.UserEnvironments.UserEnvironment);
				case AccuMarkDataType.Piece:
					return typeof(Data.Pieces.Piece);
				case AccuMarkDataType.PieceList:
					return typeof(Data.PieceLists.PieceList);
				case AccuMarkDataType.Plot:
					return typeof(Data.Plots.Plot);
				case AccuMarkDataType.Grading:
					return typeof(Data.Gradings.Grading);
				case AccuMarkDataType.SizeCode:
					return typeof(Data.SizeCodes.SizeCode);
				case AccuMarkDataType.CutterEnvironment:
					return typeof(Data.CutterEnvironments.CutterEnvironment);
				case AccuMarkDataType.NotchEnvironment:
					return typeof(Data.NotchEnvironments.NotchEnvironment);
				case AccuMarkDataType.PiecePlotEnvironment:
					return typeof(Data.PiecePlotEnvironments.PiecePlotEnvironment);
				case AccuMarkDataType.MarkerPlotEnvironment:
					return typeof(Data.MarkerPlotEnvironments.MarkerPlotEnvironment);
				default:
					return null;
			}
		}
		public static string CreateAllUserProfileString(string fileName, params string[] folders)
		{
			// A null or empty file name is rejected with ArgumentNullException, here and in the
			// current-user variant.
			if (string.IsNullOrEmpty(fileName))
				throw new ArgumentNullException("fileName", Strings.invalidargument);

			// CommonApplicationData is shared by all users, unlike the ApplicationData folder used
			// by the current-user variant.
			return CreateProfileString(Environment.SpecialFolder.CommonApplicationData, folders, fileName);
		}
		public static string CreateCurrentUserProfileString(string fileName, params string[] folders)
		{
			if (string.IsNullOrEmpty(fileName))
				throw new ArgumentNullException("fileName", Strings.invalidargument);

			return CreateProfileString(Environment.SpecialFolder.ApplicationData, folders, fileName);
		}

		private static string CreateProfileString(System.Environment.SpecialFolder specialFolder, string[] folders, string fileName)
		{
			// Path here is the AccuMark Path class, whose Combine adds a backslash only when the
			// first part does not already end with one.
			string profileString = Path.Combine(Environment.GetFolderPath(specialFolder), @"Talnonex Technology\AccuMark");
			// folders is null only when a caller passes null explicitly. A call with no folders
			// gives an empty array, so the file sits directly under the AccuMark folder and the
			// product name is not used.
			if (folders == null)
				profileString = Path.Combine(profileString, Application.ProductName);
			else
			{
				foreach (string folder in folders)
				{
					profileString = Path.Combine(profileString, folder);
				}
			}
			// CreateDirectory also creates any missing parent folders; only the folders are
			// created, not the file.
			if (!System.IO.Directory.Exists(profileString))
				System.IO.Directory.CreateDirectory(profileString);

			profileString = Path.Combine(profileString, fileName);
			return profileString;
		}
		#endregion
	}
}
