/*
 * Declares the platform-invoke entry points that list stored items, convert them to and from XML
 * strings, export a marker and delete an item. Location and item names go in as plain strings, and
 * most calls also take an XML schema file name. Every function except GetLastErrorStringXML
 * returns an int. Strings that come back arrive through out parameters marshalled as a BSTR, which
 * the runtime copies into a managed string and then frees. The class holds no state of its own.
 */
using System.Runtime.InteropServices;
using System.Security;

namespace Talnonex.AccuMark.StorageAreaImpl
{
    /// <summary>
    /// Skips the per-call stack walk for unmanaged-code permission, so that check happens only when
    /// the caller is linked.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    internal static class SafeNativeMethods
    {
        #region NativeMethods

        #region Constants

        /// <summary>
        /// The library loads on the first call, so a missing DLL shows up then as a
        /// DllNotFoundException, not when the class loads.
        /// </summary>
        private const string dllName = "acmk2xml.dll";

        #endregion

        #region Functions

        /// <summary>
        /// Takes no input and returns one string through a BSTR, with no int result to check.
        /// </summary>
        [DllImport(dllName, EntryPoint = "GetLastErrorStringXML", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern void GetLastErrorStringXML([MarshalAs(UnmanagedType.BStr)] out string errorString);

        /// <summary>
        /// The managed name differs from the native entry point; EntryPoint does the binding, so
        /// renaming the method changes nothing native.
        /// </summary>
        [DllImport(dllName, EntryPoint = "EnumerateItemsString", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int LookupItemsString([In] string drive, [In] string area, [MarshalAs(UnmanagedType.BStr)] out string xmlString, [In] string xmlSchemaFileName);

        /// <summary>
        /// Like the untyped lookup but filtered by a type code passed as an int, whereas the other
        /// functions take it as a short.
        /// </summary>
        [DllImport(dllName, EntryPoint = "EnumerateItemsOfTypeString", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int LookupItemsOfType([In] int dataType, [In] string drive, [In] string area, [MarshalAs(UnmanagedType.BStr)] out string xmlString, [In] string xmlSchemaFileName);

        [DllImport(dllName, EntryPoint = "ConvertDataItemToXMLString", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int ConvertDataItemToXMLString([In] short dataType, [In] string drive, [In] string area, [In] string name, [MarshalAs(UnmanagedType.BStr)] out string xmlstring, [In] string xmlschema);

        /// <summary>
        /// No CharSet is given, so the path strings marshal as ANSI, the C# default, while the XML
        /// itself goes in as a BSTR.
        /// </summary>
        [DllImport(dllName, EntryPoint = "ConvertXMLStringToDataItem", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int ConvertXMLStringToDataItem([In] short dataType, [MarshalAs(UnmanagedType.BStr)] string xmlString, [In] string xmlSchemaFile, [In] string drive, [In] string area, [In] string name);

        /// <summary>
        /// Returns no string; the output goes to the file named by xmlFileName.
        /// </summary>
        [DllImport(dllName, EntryPoint = "ConvertMarkerToXML", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int ConvertMarkerToXML([In] string drive, [In] string area, [In] string name, [In] string xmlFileName, [In] string xmlSchemaFile);

        /// <summary>
        /// Comes from a second native library and takes the storage area as one string rather than
        /// as separate drive and area.
        /// </summary>
        [DllImport("ccfiles.dll", EntryPoint = "at_delete_item", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int DeleteDataItem([In] short dataType, [In] string storageArea, [In] string dataItemName);

        #endregion

        #endregion
    }
}
