// Stand-in for Talnonex.AccuMarkUtils (the AccuMark engine's managed utilities).
// GetAreaVersion asks the native engine stand-in (stubs/native) for the database version it keeps
// for an area: the number in the area folder's "dbversion" file, 5 when the area records none.
using System.Runtime.InteropServices;

namespace Talnonex.AccuMarkUtils
{
    public static class DataInterface
    {
        [DllImport("acmk2xml.dll", EntryPoint = "GetAreaVersion", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern int GetAreaVersion(string device, string area);
    }
}
