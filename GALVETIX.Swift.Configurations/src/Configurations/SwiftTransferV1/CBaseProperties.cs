using System;

namespace GALVETIX.Swift.Configurations.Configurations.SwiftTransferV1
{
	/// <summary>
	/// Shared helper for the transfer-format records, which start on 4-byte boundaries.
	/// </summary>
	public abstract class CBaseProperties
	{
		// ---------------------------------------------------
		#region Methods

		/// <summary>
		/// Aligns the offset.
		/// </summary>
		/// <param name="offset">The offset.</param>
		/// <returns>System.Int32.</returns>
		public static int AlignOffset(int offset)
		{
			// Rounds up to the next multiple of 4: 5 gives 8, 8 stays 8, 0 stays 0.
			return (offset + 3) & ~3;
		}
		#endregion
	}
}
