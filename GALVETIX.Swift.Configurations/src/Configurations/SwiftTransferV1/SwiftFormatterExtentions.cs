using System;
using System.Text;

using GALVETIX.Swift.Backbone;

namespace GALVETIX.Swift.Configurations.Configurations.SwiftTransferV1
{
	internal static class SwiftFormatterExtentions
	{
		/// <summary>
		/// Reads the utf8.
		/// </summary>
		/// <param name="data">The data.</param>
		/// <param name="offset">The offset.</param>
		/// <param name="len">The length.</param>
		/// <returns>System.String.</returns>
		public static string ReadUtf8(byte[] data, ref int offset, int len)
		{
			// Always consumes len bytes. NUL padding is trimmed from both ends.
			var str = Encoding.UTF8.GetString(data, offset, len).Trim('\0');
			offset += len;
			return (str);
		}

		/// <summary>
		/// Writes the utf8.
		/// </summary>
		/// <param name="data">The data.</param>
		/// <param name="offset">The offset.</param>
		/// <param name="str">The string.</param>
		/// <param name="iLen">i length.</param>
		public static void WriteUtf8(byte[] data, ref int offset, string str, int iLen)
		{
			var bytes = Encoding.UTF8.GetBytes(str);
			// At most iLen-1 bytes are copied, so at least one zero byte always follows. With iLen
			// 10, a 5-byte string is written as 5 bytes plus 5 zeros.
			int strLen = bytes.Length < iLen-1 ? bytes.Length : iLen-1;
			Array.Copy(bytes, 0, data, offset, strLen);
			offset += strLen;
			// Pads to exactly iLen bytes so the fields after it stay at fixed offsets.
			for (int i = strLen; i < iLen; i++)
				data[offset++] = 0;
		}
	}
}
