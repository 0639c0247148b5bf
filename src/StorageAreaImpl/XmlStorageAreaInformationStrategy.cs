/*
 * Reports the accessibility and format version of an XML storage area folder. Accessible is
 * measured by actually writing to the folder, and Version is a constant 8.
 */
using System;
using System.IO;
using System.Xml.Serialization;
namespace Talnonex.AccuMark.StorageAreaImpl
{
	internal class XmlStorageAreaInformationStrategy : IStorageAreaInformationStrategy
	{
        #region Constructor

        private StorageArea m_Area;

        public XmlStorageAreaInformationStrategy(StorageArea area)
        {
            m_Area = area;
        }

        #endregion

        #region IStorageAreaInformationStrategy Members

        public bool Accessible
        {
            get 
            { 
                // Test the directory: write out a small file and then delete it.
				string testPath = Path.Combine(m_Area.FullPath, "test.txt");
				try
				{
					// Writes a single byte to test.txt; success means the folder can be written.
					using (FileStream fs = File.OpenWrite(testPath))
					{
						fs.Write(new byte[1] { 255 }, 0, 1);
					}

					return true;
				}
				catch (IOException)
				{
					// IO and permission errors count as inaccessible; any other exception type
					// propagates to the caller.
					return false;
				}
				catch (UnauthorizedAccessException)
				{
					return false;
				}
				finally
				{
					// Runs on both success and failure, so the test file is removed whatever the
					// result.
					if (File.Exists(testPath)) File.Delete(testPath);
				}
                
            }
        }

		public int Version
		{
			get { return 8; }
		}

		#endregion
	}
}
