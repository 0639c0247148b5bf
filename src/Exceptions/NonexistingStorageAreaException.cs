/*
 * Exception naming a device and storage area pair that could not be found.
 */
using System;

namespace Talnonex.AccuMark.Exceptions
{
	public class NonexistingStorageAreaException : Exception
	{
		#region Data Members

		private readonly string device;
		private readonly string storageArea;
		#endregion

		#region Constructors

		public NonexistingStorageAreaException(string device, string storageArea)
		{
			this.device = device;
			this.storageArea = storageArea;
		}
		#endregion

		#region Public Methods

		/// <summary>
		/// Overrides the default Exception.ToString() method.
		/// </summary>
		public override string ToString()
		{
			// Joins the device and area with one colon: device C and area DATA give C:DATA, and
			// device C: gives the same result.
			return device.EndsWith(":") ? string.Format("{0}{1}", device, storageArea) : string.Format("{0}:{1}", device, storageArea);
		}
		#endregion
	}
}
