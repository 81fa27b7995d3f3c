/*
 * Reads history records for a range of device ticks and decodes each reply payload into
 * MixedDataV2 records. Each record gets an accumulated tick, optional GPS data and a chain of
 * events. The record's date comes from the given sessions' tick-to-date mapping.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using GALVETIX.Swift.Audio.Gps;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.Messages.Swift.Data;
using GALVETIX.Swift.Messages.Swift.Event;
using GALVETIX.Swift.Proto;
using GALVETIX.Swift.Proto.Util;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios.History;

namespace GALVETIX.Swift.DeviceConnectors.Commands.History
{
  public class SwiftTickIndexedHistoryCommands : SwiftIndexedHistoryCommands
  {
    public SwiftTickIndexedHistoryCommands(SwiftClient swiftClient) : base(swiftClient) { }
    public List<MixedDataV2> GetDeviceHistory(ActivityTimeSessionsV4 gpsSessions, uint startTick, uint endTick, SwiftProgress progress)
    {
      if (startTick > endTick)
        throw new ArgumentOutOfRangeException("startTick", string.Format("Incorrect date or time parameters. {0:X8} > {1:X8}", startTick, endTick));

      var result = new List<MixedDataV2>();
      bool completed;
      do
      {
        var request = new SwiftDeviceHistoryByTickRequest((ushort)Client.MaxMessageSize) {
                                                           StartTick = startTick,
                                                           Interval = TimeSpan.FromSeconds(endTick - startTick)
                                                         };
        var reply = (SwiftDeviceHistoryByTickReply)Client.Request(request);
        int pos = 0;
        // Skips a leading variable-length count so that pos points at the first record.
        SwiftFormatter.UnPackU32var(reply.Payload, ref pos); // byte count 
        // Ticks are accumulated from zero within each reply, adding one delta per record.
        uint baseTick = 0;
        int lastGps = 0;
        int lastGpsPos = 0;

        // Stops before the final byte; if exactly one byte remains, the page was the last.
        while (pos < reply.Payload.Length - 1)
        {
          // The flags byte is read before UnPackU32varWflags consumes it. Bit 0x20 means GPS data
          // follows and bit 0x40 means events follow.
          byte recordFlags = reply.Payload[pos];
          uint tickDeltaValue = SwiftFormatter.UnPackU32varWflags(reply.Payload, ref pos, SwiftFormatter.FirstByteMask.Tick);
          baseTick += tickDeltaValue;

          GPSData gpsData = null;
          var events = new List<SwiftEvent>();

          if ((recordFlags & 0x20) != 0)
            gpsData = SwiftDeviceHistoryReply.UnPuckGpsData(reply.Payload, ref pos, ref lastGps, ref lastGpsPos, true);
          if ((recordFlags & 0x40) != 0)
          {
            byte eventFlags;
            do
            {
              // Each event's first byte is saved before parsing; its 0x40 bit means another event
              // follows.
              eventFlags = reply.Payload[pos];
              var swiftEvent = SwiftEvent.Parse(reply.Payload, ref pos);
              events.Add(swiftEvent);
            }
            while ((eventFlags & 0x40) != 0);
          }
          DateTime? date = gpsSessions.GetDate(baseTick);
          // Ticks that no session maps to a date get DateTime.MinValue.
          result.Add(new MixedDataV2(baseTick, date ?? DateTime.MinValue, gpsData, new ObservableCollection<SwiftEvent>(events)));
        }
        // The next request starts at the last decoded tick itself, not one tick after it.
        startTick = baseTick;
        completed = reply.Payload.Length - pos == 1;
        if (progress != null)
          progress.Report(new SwiftProgressEventArgs(endTick, completed ? endTick : startTick));
      }
      while (completed == false);
      return result;
    }
  }
}
