using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace GALVETIX.Swift.DeviceConnectors.Helpers
{
  /// <summary>
  /// Swift converting utilities.
  /// </summary>
  public static class SwiftConverter
  {
    /// <summary>
    /// Captures the hex-and-dash text between braces, without the braces themselves.
    /// </summary>
    private static readonly Regex c_patternGuid = new Regex(@"(?<={)[0-9a-fA-F\-]+(?=})", RegexOptions.Compiled);
    /// <summary>
    /// An empty string does not match because at least one digit is required. Whitespace and a "0x"
    /// prefix are also rejected.
    /// </summary>
    private static readonly Regex c_patternHex = new Regex(@"^[0-9a-fA-F]+$", RegexOptions.Compiled);

    /// <summary>
    /// Is string a string from hex numbers.
    /// </summary>
    /// <param name="str"></param>
    /// <returns></returns>
    public static bool IsHexString(string str)
    {
      return c_patternHex.IsMatch(str);
    }

    /// <summary>
    /// Convert string from hex string to the array.
    /// </summary>
    /// <param name="hexString"></param>
    /// <returns></returns>
    public static byte[] ConvertHexStringToByteArray(string hexString)
    {
      // Remove everything except [a-f], [A-F] and [0-9]
      hexString = Regex.Replace(hexString, @"[^a-fA-F0-9]+", "", RegexOptions.Compiled);
      // For odd lengths, a zero goes before the last digit, so "ABC" becomes "AB0C" and yields
      // {0xAB, 0x0C}.
      if ((hexString.Length % 2) != 0)
      {
        hexString = hexString.Insert(hexString.Length - 1, "0");
      }
      // Input with no hex digits gives an empty array.
      var hexArray = new byte[hexString.Length / 2];
      for (var pos = 0; pos < hexArray.Length; pos++)
      {
        var hexit = hexString.Substring(pos * 2, 2);
        hexArray[pos] = byte.Parse(hexit, NumberStyles.HexNumber, CultureInfo.InvariantCulture);
      }
      return hexArray;
    }
  }
}
