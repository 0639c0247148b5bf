/*
 * Describes one storage area from its full path: its device letter, name, whether it can be
 * written, its on-disk format version and its database version. The format version is read from
 * control files and the database version from DataInterface.GetAreaVersion. Both version values
 * are cached once a usable result is found, while failed lookups are retried on the next read.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using Talnonex.AccuMarkUtils;

namespace Talnonex.AccuMark.StorageAreaImpl
{
    internal class ClassicStorageAreaInformationStrategy : IStorageAreaInformationStrategy
    {
        /// <summary>
        /// Zero means not yet determined; because failures also leave zero, they are probed again
        /// on every read.
        /// </summary>
        private int m_Version;

        private string m_FullPath;

        /// <summary>
        /// Starts at -1 so the first read queries the database; any value of zero or less is
        /// fetched again.
        /// </summary>
        private int m_DbVersion = -1;

        /// <summary>
        /// Probes write access by creating test.txt in the area folder. The finally block closes
        /// and deletes the file, including a test.txt that already existed. Errors other than
        /// access and I/O exceptions propagate.
        /// </summary>
        public bool Accessible
        {
            get
            {
                StringBuilder stringBuilder = new StringBuilder();
                stringBuilder.Append(FullPath);
                stringBuilder.Append(Path.DirectorySeparatorChar);
                stringBuilder.Append("test.txt");
                string path = stringBuilder.ToString();
                FileStream fileStream = null;
                try
                {
                    fileStream = File.Create(path);
                    return true;
                }
                catch (UnauthorizedAccessException)
                {
                    Trace.WriteLine("Unauthorized");
                    return false;
                }
                catch (IOException)
                {
                    Trace.WriteLine("IO Error");
                    return false;
                }
                finally
                {
                    if (fileStream != null)
                    {
                        fileStream.Close();
                    }
                    if (File.Exists(path))
                    {
                        File.Delete(path);
                    }
                }
            }
        }

        public int Version
        {
            get
            {
                if (m_Version == 0)
                {
                    FileStream fileStream = null;
                    try
                    {
                        StringBuilder stringBuilder = new StringBuilder();
                        stringBuilder.Append(FullPath);
                        stringBuilder.Append(Path.DirectorySeparatorChar);
                        stringBuilder.Append("login.ctl");
                        string controlFile = stringBuilder.ToString();
                        if (File.Exists(controlFile) == false)
                        {
                            stringBuilder.Clear();
                            stringBuilder.Append(FullPath);
                            stringBuilder.Append(Path.DirectorySeparatorChar);
                            stringBuilder.Append("param\\usrpt.ctl");

                            controlFile = stringBuilder.ToString();
                        }
                        var driveInfo = new DriveInfo(Device);
                        // A removable drive without either control file is reported as version 8.
                        if (driveInfo.DriveType == DriveType.Removable && !File.Exists(controlFile))
                        {
                            m_Version = 8;
                        }
                        else if(!File.Exists(controlFile))
                        {
                            // Without a control file, the presence of version.9 gives 9, otherwise
                            // 0.
                            if (File.Exists(FullPath + Path.DirectorySeparatorChar + "version.9"))
                            {
                                m_Version = 9;
                            }
                            else
                            {
                                m_Version = 0;
                            }
                        }
                        else
                        {
                            fileStream = File.Open(controlFile, FileMode.Open);
                            // The version is the fifth byte from the end plus 4, so a byte of 3
                            // yields 7; a file shorter than five bytes makes Seek throw
                            // IOException, and the result is 0.
                            fileStream.Seek(-5L, SeekOrigin.End);
                            m_Version = fileStream.ReadByte();
                            m_Version += 4;
                        }
                    }
                    catch (UnauthorizedAccessException ex)
                    {
                        Trace.Write(ex.Message);
                        m_Version = 0;
                    }
                    catch (IOException ex)
                    {
                        Trace.Write(ex.Message);
                        m_Version = 0;
                    }
                    catch (ArgumentException ex)
                    {
                        Trace.Write(ex.Message);
                        m_Version = 0;
                    }
                    finally
                    {
                        if (fileStream != null)
                        {
                            fileStream.Close();
                        }
                    }
                }

                return m_Version;
            }
        }

        public int DbVersion
        {
            get
            {
                if (m_DbVersion <= 0)
                {
                    m_DbVersion = DataInterface.GetAreaVersion(Device, Name);
                }
                return m_DbVersion;
            }
        }

        public string Device
        {
            get
            {
                // Returns the first character of the path, for example "C"; an empty path throws.
                return m_FullPath.Substring(0, 1);
            }
        }

        public string Name
        {
            get
            {
                string separator = Path.DirectorySeparatorChar.ToString();
                if (m_FullPath.Contains(separator))
                {
                    return m_FullPath.Substring(m_FullPath.LastIndexOf(separator) + 1);
                }

                return m_FullPath.Split(':')[1];
            }
        }

        public string FullPath
        {
            get
            {
                return m_FullPath;
            }
        }

        /// <summary>
        /// Uses the same rules as Name.
        /// </summary>
        public string FriendlyName
        {
            get
            {
                string separator = Path.DirectorySeparatorChar.ToString();
                if (m_FullPath.Contains(separator))
                {
                    return m_FullPath.Substring(m_FullPath.LastIndexOf(separator) + 1);
                }
                return m_FullPath.Split(':')[1];
            }
        }

        internal ClassicStorageAreaInformationStrategy(string fullPath)
        {
            m_FullPath = fullPath;
        }
    }
}
