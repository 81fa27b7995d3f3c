using System;
using System.Globalization;
using System.IO;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.Swift.DeviceConnectors.Objects
{
  /// <summary>
  /// Represents a file (or directory) which resides on device file system.
  /// </summary>
  public class SwiftFileInfo
  {
    /// <summary>
    /// File size unknown.
    /// </summary>
    public const int InfiniteSize = -1;

    /// <summary>
    /// Parent dir.
    /// </summary>
    public const string ParentDir = ".";

    /// <summary>
    /// Curennt dir.
    /// </summary>
    public const string CurrentDir = "..";

    /// <summary>
    /// Create file info instance.
    /// </summary>
    /// <param name="data"></param>
    /// <param name="offset"></param>
    public SwiftFileInfo(byte[] data, ref int offset)
    {
      // Fields are read in wire order: name, id, size, then one attribute byte. Each read advances
      // offset, so this order must match the device layout.
      Name = SwiftFormatter.UnPackUnicodeString(data, ref offset);
      // The id arrives as a variable-length 32-bit value and is cut to its low 16 bits by the
      // unchecked cast.
      FileId = (UInt16)SwiftFormatter.UnPackU32var(data, ref offset);
      // A checked cast, so a size above Int32.MaxValue throws OverflowException instead of turning
      // negative.
      Size = checked((Int32)SwiftFormatter.UnPackU32var(data, ref offset));
      // Only one byte is read, so only the low eight FileAttributes bits can ever be set.
      Attributes = (FileAttributes)data[offset++];
      FileTime = DateTime.Now + TimeSpan.FromSeconds(FileId);
    }

    /// <summary>
    /// Name of the file or the dir.
    /// </summary>
    public string Name { get; }

    /// <summary>
    /// The size of the file.
    /// </summary>
    public Int32 Size { get; }

    /// <summary>
    /// The file identificator.
    /// </summary>
    public UInt16 FileId { get; }

    /// <summary>
    /// Gets file/dir attributes.
    /// </summary>
    public FileAttributes Attributes { get; }

    /// <summary>
    /// The file creating time. 
    /// </summary>
    public DateTime FileTime { get; }

    /// <summary>
    /// To FTP format string.
    /// </summary>
    /// <returns></returns>
    public string ToFtpString()
    {
      string dtInfo;
      // Entries older than 180 days show the year, and newer ones show the time instead, as in
      // "Jan 05 2020" versus "Jan 05 14:30". The fixed en-US culture keeps month names the same on
      // every machine locale.
      if (FileTime < (DateTime.UtcNow - TimeSpan.FromDays(180))) dtInfo = FileTime.ToString("MMM dd yyyy", CultureInfo.GetCultureInfo(@"en-US"));
      else dtInfo = FileTime.ToString("MMM dd HH:mm", CultureInfo.GetCultureInfo(@"en-US"));
      // Directories print a fixed number in the size column instead of Size.
      if (Attributes.HasFlag(FileAttributes.Directory)) return string.Format(@"{0}    2 2003     2003     {1,8} {2} {3}", AttributesToFtpString(Attributes), 4069, dtInfo, Name);
      return string.Format(@"{0}    2 2003     2003     {1,8} {2} {3}", AttributesToFtpString(Attributes), Size, dtInfo, Name);
    }

    private string AttributesToFtpString(FileAttributes attributes)
    {
      if (attributes.HasFlag(FileAttributes.Directory)) return @"drwxr-xr-x";
      return @"-rw-r--r--";
    }

    /// <summary>
    /// Return string representation of the file. 
    /// </summary>
    /// <returns></returns>
    public override string ToString()
    {
      return string.Format(@"[{0}] {1} {2} {3} {4}", FileId, Name, Size, FileTime, Attributes);
    }
  }
}
