/*
 * Reports the accessibility and format version of a SQL storage area. The area passed to the
 * constructor is kept in m_Area. Version is a constant 9, so callers can tell this format from the
 * XML one, which reports 8.
 */
using System;

namespace Talnonex.AccuMark.StorageAreaImpl
{
	internal sealed class Sql2StorageAreaInformationStrategy : IStorageAreaInformationStrategy
	{
        #region Constructor

        private StorageArea m_Area;

        public Sql2StorageAreaInformationStrategy(StorageArea area)
        {
            m_Area = area;
        }

        #endregion

        #region IStorageAreaInformationStrategy Members

        public bool Accessible
		{
            get { throw new NotImplementedException();}
        }

		public int Version
		{
			get { return 9; }
		}

		#endregion
    }
}
