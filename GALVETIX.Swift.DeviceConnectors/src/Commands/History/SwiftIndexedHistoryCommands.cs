/*
 * Reads the device's GPS session index for a time range, using pages sized by
 * Client.MaxMessageSize. The parameterless overload covers the span from
 * SwiftGpsSession.SwiftFirstDay to the current UTC time.
 */
using System;
using System.Collections.Generic;

using GALVETIX.Swift.Audio.Gps;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios.History;

namespace GALVETIX.Swift.DeviceConnectors.Commands.History
{
  public class SwiftIndexedHistoryCommands : SwiftHistoryCommands
  {
    public SwiftIndexedHistoryCommands(SwiftClient swiftClient) : base(swiftClient) { }

    /// <summary>
    /// Reads the session index page by page. The loop stops when the parsed page says completed,
    /// when a page is empty, or when the last session of a page has no date.
    /// </summary>
    public List<SwiftGpsSessionImpl> ReadDeviceHistoryIndex(DateTime startTime, DateTime endTime, SwiftProgress progress)
    {
      if (startTime.Kind == DateTimeKind.Unspecified)
        throw new ArgumentOutOfRangeException("startTime", startTime.Kind, "Datetime kind is Unspecified");
      if (endTime.Kind == DateTimeKind.Unspecified)
        throw new ArgumentOutOfRangeException("endTime", endTime.Kind, "Datetime kind is Unspecified");

      startTime = startTime.ToUniversalTime();
      endTime = endTime.ToUniversalTime();
      // Total seconds of the range; each progress report passes the seconds still left from the
      // advancing start time as the current value.
      long total = (long)(endTime - startTime).TotalSeconds;

      var list = new List<SwiftGpsSessionImpl>();
      bool completed;
      do
      {
        var request = new DeviceSessionsRequest(Client.MaxMessageSize)
                      {
                        StartTime = startTime,
                        Interval = endTime - startTime
                      };
        var reply = (DeviceSessionsReply)Client.Request(request);
        if (progress != null) progress.Report(new SwiftProgressEventArgs(total, (long)(endTime - startTime).TotalSeconds));

        // ParseIndex also sets completed, which the loop tests after the page is added.
        List<SwiftGpsSessionImpl> page = SwiftGpsSessionImpl.ParseIndex(reply.Payload, out completed);
        if (page.Count == 0) break;

        DateTime? lastDate = page[page.Count - 1].DateTimeValue;
        if (lastDate != null)
         startTime = lastDate.Value + TimeSpan.FromSeconds(page[page.Count - 1].Span + 1);
        list.AddRange(page);
        // The page is added first; a missing date then ends the loop, because no next start can be
        // computed.
        if (lastDate == null) break;
      } while (!completed);
      return list;
    }

    public List<SwiftGpsSessionImpl> ReadDeviceHistoryIndex(SwiftProgress progress)
    {
      DateTime firstDateTime = SwiftGpsSession.SwiftFirstDay;
      DateTime todayUtc = DateTime.UtcNow;
      return ReadDeviceHistoryIndex(firstDateTime, todayUtc, progress);
    }
  }
}
