/*
 * Collects history records for a time range by repeating Client.Request. Each page moves the start
 * time past the latest record it returned. The class is also the base for the other history
 * command classes: its DownloadHistory throws an unsupported-operation exception, and Dispose
 * drops the client reference.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using GALVETIX.Swift.Audio.Gps;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.Proto;
using GALVETIX.Swift.Proto.Util;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios.History;

namespace GALVETIX.Swift.DeviceConnectors.Commands.History
{
  public class SwiftHistoryCommands : IDisposable
  {
    protected SwiftClient Client;

    public SwiftHistoryCommands(SwiftClient swiftClient)
    {
      Client = swiftClient;
    }

    internal bool ClientsEquals(SwiftClient client)
    {
      return Client == client;
    }

    public List<MixedData> GetDeviceHistory(DateTime startTime, DateTime endTime, SwiftProgress progress)
    {
      if (startTime.Kind == DateTimeKind.Unspecified)
        throw new ArgumentOutOfRangeException("startTime", startTime.Kind, "Datetime kind is Unspecified");
      if (endTime.Kind == DateTimeKind.Unspecified)
        throw new ArgumentOutOfRangeException("endTime", endTime.Kind, "Datetime kind is Unspecified");
      if (startTime > endTime)
        throw new ArgumentOutOfRangeException("startTime", startTime, "Start time is greater end time");

      var result = new List<MixedData>();
      // Counts the end second as well. Example: 10:00:00 to 10:00:09 gives 10.
      long total = (long)(endTime - startTime).TotalSeconds + 1;

      DateTime end = endTime.ToUniversalTime();
      startTime = startTime.ToUniversalTime();
      var start = startTime;

      SwiftDeviceHistoryReply reply;
      do
      {
        // Each request covers the range from the current start to the fixed end.
        TimeSpan interval = end - start;
        var request = new RequestDeviceHistoryData
                      {
                        StartTime = start,
                        Interval = interval,
                        PacketSize = (ushort)Client.MaxMessageSize
                      };
        reply = (SwiftDeviceHistoryReply)Client.Request(request);
        // Progress is the total minus the seconds still left. Example: total 10 with 6 seconds
        // remaining reports 4.
        long current = (long)(total - (end - start).TotalSeconds);

        if (reply.ListData.Count > 0)
        {
          // The next page starts one second after the latest record time; an empty page advances
          // the start by one second.
          start = reply.ListData.Max(x => x.DatetimeInfo).AddSeconds(1);
        }
        else
        {
          start = start.AddSeconds(1);
        }
        result.AddRange(reply.ListData);
        if (progress != null) progress.Report(new SwiftProgressEventArgs(total, current));
      } while (reply.Completed == false);
      // A final report marks the range as fully read.
      if (progress != null) progress.Report(new SwiftProgressEventArgs(total, total));
      return result;
    }

    public virtual void DownloadHistory(string destinationPath, SwiftIterationsProgress progress)
    {
      throw new SwiftDeviceUnsupportedOperationException("Download command not implemented", this, "DownloadHistory");
    }

    public virtual void Dispose()
    {
      Client = null;
    }
  }
}
