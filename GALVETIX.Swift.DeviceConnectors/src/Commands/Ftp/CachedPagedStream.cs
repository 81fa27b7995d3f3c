using System.Collections.Generic;
using System.IO;

namespace GALVETIX.Swift.DeviceConnectors.Commands.Ftp
{
  /// <summary>
  /// A paged stream that keeps every whole page it has read, so reading a part again asks the
  /// device only for the pages not complete yet.
  /// </summary>
  public class CachedPagedStream : PagedStream
  {
    private readonly Dictionary<long, byte[]> m_pages = new Dictionary<long, byte[]>();

    public CachedPagedStream(Stream inner) : base(inner)
    {
    }

    protected override byte[] GetPage(long pageIndex)
    {
      if (m_pages.TryGetValue(pageIndex, out var page))
      {
        return page;
      }

      page = base.GetPage(pageIndex);
      if (page.Length == PageSize)
      {
        m_pages[pageIndex] = page;
      }

      return page;
    }
  }
}
