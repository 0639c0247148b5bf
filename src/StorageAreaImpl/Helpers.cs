/*
 * Static helpers shared by the classic storage code. They resolve schema file paths, map a CLR
 * type to AccuMarkDataType by its class name, and look up a per-drive server name in the registry.
 * They also translate between numeric type ids and AccuMarkDataType in both directions.
 */
using System;
using System.Deployment.Application;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using Microsoft.Win32;

namespace Talnonex.AccuMark.StorageAreaImpl
{
    public static class Helpers
    {
        /// <summary>
        /// Searches three places in order: the name as given, relative to the current directory;
        /// the ClickOnce data directory; then Talnonex Technology\AccuMark\Xml under Common Program
        /// Files. It returns null when none of them has the file.
        /// </summary>
        internal static string GetSchemaFileName(string schema)
        {
            if (File.Exists(schema))
            {
                return schema;
            }

            string schemaPath = string.Empty;
            // CurrentDeployment throws InvalidDeploymentException outside a ClickOnce deployment;
            // that exception is caught and the search falls through to the next location.
            if (ApplicationDeployment.IsNetworkDeployed)
            {
                try
                {
                    schemaPath = Path.Combine(ApplicationDeployment.CurrentDeployment.DataDirectory, schema);
                    if (!string.IsNullOrEmpty(schemaPath) && File.Exists(schemaPath))
                    {
                        return schemaPath;
                    }
                }
                catch (InvalidDeploymentException)
                {
                    Trace.WriteLine("Not deployed with Click Once, ApplicationDeployment.CurrentDeployment.DataDirectory is not valid");
                }
            }

            schemaPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles), @"Talnonex Technology");
            schemaPath = Path.Combine(schemaPath, @"AccuMark");
            schemaPath = Path.Combine(schemaPath, @"Xml");
            schemaPath = Path.Combine(schemaPath, schema);
            if (!string.IsNullOrEmpty(schemaPath) && File.Exists(schemaPath))
            {
                return schemaPath;
            }
            return null;
        }

        /// <summary>
        /// Uses a case-sensitive name parse, so a class named Piece gives Piece; a null type or a
        /// name that is not an enum member gives Invalid instead of an exception.
        /// </summary>
        public static AccuMarkDataType GetAccuMarkDataType(MemberInfo type)
        {
            try
            {
                if (type == null)
                {
                    return AccuMarkDataType.Invalid;
                }
                return (AccuMarkDataType)Enum.Parse(typeof(AccuMarkDataType), type.Name);
            }
            catch (ArgumentNullException)
            {
                return AccuMarkDataType.Invalid;
            }
            catch (ArgumentException)
            {
                return AccuMarkDataType.Invalid;
            }
        }

        /// <summary>
        /// Picks the first SQLSupport subkey whose name starts with the drive character, compared
        /// case-sensitively. It returns that subkey's ServerName value, which is null if the value
        /// is missing, or an empty string when no subkey matches.
        /// </summary>
        internal static string GetServerName(char drive)
        {
            RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\Talnonex\\SQLSupport");
            if (key != null)
            {
                string[] driveTypes = key.GetSubKeyNames();
                foreach (string driveType in driveTypes)
                {
                    if (driveType[0] == drive)
                    {
                        RegistryKey key2 = key.OpenSubKey(driveType);
                        if (key2 != null)
                        {
                            string serverName = (string)key2.GetValue("ServerName");
                            key2.Close();
                            key.Close();
                            return serverName;
                        }
                    }
                }
                key.Close();
            }

            return string.Empty;
        }

        /// <summary>
        /// Maps ids 1 to 26 to the enum, for example 10 to Marker; 20 and any id outside that range
        /// give Invalid.
        /// </summary>
        public static AccuMarkDataType ConvertSqlToClassic(int typeId)
        {
            switch (typeId)
            {
                case 1:
                    return AccuMarkDataType.Alteration;
                case 2:
                    return AccuMarkDataType.Annotation;
                case 3:
                    return AccuMarkDataType.BlockBuffer;
                case 4:
                    return AccuMarkDataType.Cut;
                case 5:
                    return AccuMarkDataType.CutterEnvironment;
                case 6:
                    return AccuMarkDataType.LayLimit;
                case 7:
                    return AccuMarkDataType.LayRule;
                case 8:
                    return AccuMarkDataType.LayRuleSearch;
                case 9:
                    return AccuMarkDataType.Macro;
                case 10:
                    return AccuMarkDataType.Marker;
                case 11:
                    return AccuMarkDataType.Matching;
                case 12:
                    return AccuMarkDataType.MarkerExtension;
                case 13:
                    return AccuMarkDataType.Model;
                case 14:
                    return AccuMarkDataType.MarkerPlotEnvironment;
                case 15:
                    return AccuMarkDataType.NotchEnvironment;
                case 16:
                    return AccuMarkDataType.Order;
                case 17:
                    return AccuMarkDataType.PieceList;
                case 18:
                    return AccuMarkDataType.Piece;
                case 19:
                    return AccuMarkDataType.Plot;
                case 20:
                    return AccuMarkDataType.Invalid;
                case 21:
                    return AccuMarkDataType.PiecePlotEnvironment;
                case 22:
                    return AccuMarkDataType.RawPiece;
                case 23:
                    return AccuMarkDataType.Grading;
                case 24:
                    return AccuMarkDataType.SizeCode;
                case 25:
                    return AccuMarkDataType.Text;
                case 26:
                    return AccuMarkDataType.UserEnvironment;
                default:
                    return AccuMarkDataType.Invalid;
            }
        }

        /// <summary>
        /// Inverts ConvertSqlToClassic, so every id from 1 to 26 except 20 round-trips. Invalid and
        /// any unmapped value give -1.
        /// </summary>
        public static int ConvertClassicToSql(AccuMarkDataType dataType)
        {
            switch (dataType)
            {
                case AccuMarkDataType.Alteration:
                    return 1;
                case AccuMarkDataType.Annotation:
                    return 2;
                case AccuMarkDataType.BlockBuffer:
                    return 3;
                case AccuMarkDataType.Cut:
                    return 4;
                case AccuMarkDataType.CutterEnvironment:
                    return 5;
                case AccuMarkDataType.LayLimit:
                    return 6;
                case AccuMarkDataType.LayRule:
                    return 7;
                case AccuMarkDataType.LayRuleSearch:
                    return 8;
                case AccuMarkDataType.Macro:
                    return 9;
                case AccuMarkDataType.Marker:
                    return 10;
                case AccuMarkDataType.Matching:
                    return 11;
                case AccuMarkDataType.MarkerExtension:
                    return 12;
                case AccuMarkDataType.Model:
                    return 13;
                case AccuMarkDataType.MarkerPlotEnvironment:
                    return 14;
                case AccuMarkDataType.NotchEnvironment:
                    return 15;
                case AccuMarkDataType.Order:
                    return 16;
                case AccuMarkDataType.PieceList:
                    return 17;
                case AccuMarkDataType.Piece:
                    return 18;
                case AccuMarkDataType.Plot:
                    return 19;
                case AccuMarkDataType.PiecePlotEnvironment:
                    return 21;
                case AccuMarkDataType.RawPiece:
                    return 22;
                case AccuMarkDataType.Grading:
                    return 23;
                case AccuMarkDataType.SizeCode:
                    return 24;
                case AccuMarkDataType.Text:
                    return 25;
                case AccuMarkDataType.UserEnvironment:
                    return 26;
                default:
                    return -1;
            }
        }
    }
}
