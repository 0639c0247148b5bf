/*
 * Presents the SQL storage areas as an IEnumerable<StorageArea>. A typed foreach goes through the
 * generic GetEnumerator.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Security.Permissions;

namespace Talnonex.AccuMark.StorageAreaImpl
{
	internal class Sql2StorageAreaEnumerator : IEnumerable<StorageArea>
	{
		#region IEnumerable<StorageArea> Members

		public IEnumerator<StorageArea> GetEnumerator()
		{
            throw new NotImplementedException();
		}

		#endregion

		#region IEnumerable Members

		IEnumerator IEnumerable.GetEnumerator()
		{
			return null;
		}

		#endregion
    }
}
