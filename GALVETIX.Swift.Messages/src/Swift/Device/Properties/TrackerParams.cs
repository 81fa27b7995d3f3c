/*
 * Converts a tracker's report, I/O-event and target-address settings between objects and a 60-byte
 * little-endian block. The byte[] constructor reads the fields in a fixed order, and
 * RenderParameters writes them in that same order with the inverse scalings, so the two must be
 * changed together. ToString formats the settings for display, and the string indexer returns a
 * validation message for the target IP and ports. The parameterless constructor leaves
 * ReportParams, PioParams, TargetRadio and TargetGsmIp null, so they must be assigned before
 * RenderParameters is called.
 */
using System.Net;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Messages.Swift.Data;
using GALVETIX.Swift.Messages.Swift.Messages.GetSet;
	
namespace GALVETIX.Swift.Messages.Swift.Device.Properties
{
  public class TrackerParams
  {
    //Initialize parameters with default values
    public TrackerParams()
    {
    }

    //Parsing binary message (data) into class members
    public TrackerParams(byte[] data, ref int offset)
    {
      // Fresh ReportParams and PioParams objects are created before any field is read. The reads
      // then advance offset by exactly 60 bytes: 26 ushorts and 2 uints. The caller must supply at
      // least that many bytes from offset, and it gets offset back pointing just past the block.
      ReportParams = new ReportParams(ReportParamsAction.REPORT_SET_MASK);
      PioParams = new PioParams(ActionMask.ACTION_SET_MASK);

      ushort gps = SwiftFormatter.ReadLeUInt16(data, ref offset);
      // The GPS elements byte is rebuilt from the nibble stored in the high byte plus the high
      // nibble of the low byte. For example, 0x0535 gives 0x05 | 0x30 = 0x35.
      ReportParams.GPSElements = (GPSElements)(byte)((gps >> 8) | (gps & 0xF0));
      ReportParams.ReportPeriod = SwiftFormatter.ReadLeUInt16(data, ref offset);
      // The stored value is 13 times the property, and integer division drops the remainder: 130
      // gives 10, and 135 also gives 10.
      ReportParams.MinDeltaPosForTransferReport = (ushort)(SwiftFormatter.ReadLeUInt16(data, ref offset) / 13u);
      ReportParams.MinDeltaPosForAddReport = (ushort)(SwiftFormatter.ReadLeUInt16(data, ref offset) / 13u);
      ReportParams.MinDeltaPosForSave = (ushort)(SwiftFormatter.ReadLeUInt16(data, ref offset) / 13u);
      // The stored speed is half the property value, so raw 50 gives 100.
      ReportParams.MinSpeedForTransferReport = (ushort)(SwiftFormatter.ReadLeUInt16(data, ref offset) * 2);
      ReportParams.MaxParkingTimeForTransferReport = SwiftFormatter.ReadLeUInt16(data, ref offset);
      ReportParams.RetransmitDelay = SwiftFormatter.ReadLeUInt16(data, ref offset);
      ReportParams.RetransmitCount = SwiftFormatter.ReadLeUInt16(data, ref offset);
      ReportParams.MinDirectionDeltaForAddReport = SwiftFormatter.ReadLeUInt16(data, ref offset);
      TargetRadio = new Radio(SwiftFormatter.ReadLeUInt32(data, ref offset));
      TargetGsmIp = new IPAddress(SwiftFormatter.ReadLeUInt32(data, ref offset)).ToString();
      TargetRadioPort = SwiftFormatter.ReadLeUInt16(data, ref offset);
      TargetGsmPort = SwiftFormatter.ReadLeUInt16(data, ref offset);

      PioParams.InputEventForExTransferMask = (SwiftInputPins)SwiftFormatter.ReadLeUInt16(data, ref offset);
      PioParams.InputEventForTransferMask = (SwiftInputPins)SwiftFormatter.ReadLeUInt16(data, ref offset);
      PioParams.InputEventForIncToReportMask = (SwiftInputPins)SwiftFormatter.ReadLeUInt16(data, ref offset);
      PioParams.InputOffEventForExTransferMask = (SwiftInputPins)SwiftFormatter.ReadLeUInt16(data, ref offset);
      PioParams.InputOffEventForTransferMask = (SwiftInputPins)SwiftFormatter.ReadLeUInt16(data, ref offset);
      PioParams.InputOffEventForIncToReportMask = (SwiftInputPins)SwiftFormatter.ReadLeUInt16(data, ref offset);
      PioParams.OutputEventForExTransferMask = (SwiftOutputPins)SwiftFormatter.ReadLeUInt16(data, ref offset);
      PioParams.OutputEventForTransferMask = (SwiftOutputPins)SwiftFormatter.ReadLeUInt16(data, ref offset);
      PioParams.OutputEventForIncToReportMask = (SwiftOutputPins)SwiftFormatter.ReadLeUInt16(data, ref offset);
      PioParams.OutputOffEventForExTransferMask = (SwiftOutputPins)SwiftFormatter.ReadLeUInt16(data, ref offset);
      PioParams.OutputOffEventForTransferMask = (SwiftOutputPins)SwiftFormatter.ReadLeUInt16(data, ref offset);
      PioParams.OutputOffEventForIncToReportMask = (SwiftOutputPins)SwiftFormatter.ReadLeUInt16(data, ref offset);

      OutputPioState = (SwiftOutputPins)SwiftFormatter.ReadLeUInt16(data, ref offset); 

      // A final 16-bit field is read only to move offset past it. RenderParameters always writes
      // 0xFFFF there.
      SwiftFormatter.ReadLeUInt16(data, ref offset);
    }

    //Members:
    /// <summary>
    /// Reporting messages parameters (ReportParams)
    /// </summary>
    public ReportParams ReportParams { get; set; }

    /// <summary>
    /// Input/Output events control parameters (PioParams):
    /// </summary>
    public PioParams PioParams { get; set; }

    /// <summary>
    /// Output pins current state
    /// </summary>
    /// <remarks>
    /// Use GPEvent message for managing output pins from remote side
    /// </remarks>
    public SwiftOutputPins OutputPioState { get; set; }

    /// <summary>
    /// Render class member into binary stream
    /// </summary>
    /// <param name="stream">out - stream for writing</param>
    public void RenderParameters(Stream stream)
    {
      // The low nibble of the GPS elements byte is copied into the high byte, and the full byte
      // goes in the low byte. For example, 0x35 is written as 0x0535, which the constructor
      // decodes back to 0x35.
      ushort gps = (ushort)(((byte)ReportParams.GPSElements.Value & 0x0F) << 8 | (byte)ReportParams.GPSElements.Value);
      SwiftFormatter.WriteLeUInt16(stream, gps);
      SwiftFormatter.WriteLeUInt16(stream, ReportParams.ReportPeriod.Value);
      // The three position deltas are multiplied by 13 on the way out, so 10 is written as 130.
      SwiftFormatter.WriteLeUInt16(stream, (ushort)(ReportParams.MinDeltaPosForTransferReport.Value * 13));
      SwiftFormatter.WriteLeUInt16(stream, (ushort)(ReportParams.MinDeltaPosForAddReport.Value * 13));
      SwiftFormatter.WriteLeUInt16(stream, (ushort)(ReportParams.MinDeltaPosForSave.Value * 13));
      // Halving undoes the doubling done when reading, and integer division makes an odd speed
      // such as 101 go out as 50.
      SwiftFormatter.WriteLeUInt16(stream, (ushort)(ReportParams.MinSpeedForTransferReport.Value / 2u));
      SwiftFormatter.WriteLeUInt16(stream, ReportParams.MaxParkingTimeForTransferReport.Value);
      SwiftFormatter.WriteLeUInt16(stream, ReportParams.RetransmitDelay.Value);
      SwiftFormatter.WriteLeUInt16(stream, ReportParams.RetransmitCount.Value);
      SwiftFormatter.WriteLeUInt16(stream, ReportParams.MinDirectionDeltaForAddReport.Value);
      SwiftFormatter.WriteLeUInt32(stream, TargetRadio.Address);
      // The IP text is parsed here, so a null or malformed TargetGsmIp throws. The "TargetGsmIp"
      // indexer check reports that case in advance.
      SwiftFormatter.WriteLeUInt32(stream, (uint)IPAddress.Parse(TargetGsmIp).Address);
      SwiftFormatter.WriteLeUInt16(stream, TargetRadioPort);
      SwiftFormatter.WriteLeUInt16(stream, TargetGsmPort);

      SwiftFormatter.WriteLeUInt16(stream, (ushort)PioParams.InputEventForExTransferMask.Value);
      SwiftFormatter.WriteLeUInt16(stream, (ushort)PioParams.InputEventForTransferMask.Value);
      SwiftFormatter.WriteLeUInt16(stream, (ushort)PioParams.InputEventForIncToReportMask.Value);
      SwiftFormatter.WriteLeUInt16(stream, (ushort)PioParams.InputOffEventForExTransferMask.Value);
      SwiftFormatter.WriteLeUInt16(stream, (ushort)PioParams.InputOffEventForTransferMask.Value);
      SwiftFormatter.WriteLeUInt16(stream, (ushort)PioParams.InputOffEventForIncToReportMask.Value);
      SwiftFormatter.WriteLeUInt16(stream, (ushort)PioParams.OutputEventForExTransferMask.Value);
      SwiftFormatter.WriteLeUInt16(stream, (ushort)PioParams.OutputEventForTransferMask.Value);
      SwiftFormatter.WriteLeUInt16(stream, (ushort)PioParams.OutputEventForIncToReportMask.Value);
      SwiftFormatter.WriteLeUInt16(stream, (ushort)PioParams.OutputOffEventForExTransferMask.Value);
      SwiftFormatter.WriteLeUInt16(stream, (ushort)PioParams.OutputOffEventForTransferMask.Value);
      SwiftFormatter.WriteLeUInt16(stream, (ushort)PioParams.OutputOffEventForIncToReportMask.Value);

      // The current output-pin state follows the twelve masks, which keeps the block in step with
      // the constructor's read order.
      SwiftFormatter.WriteLeUInt16(stream, (ushort)OutputPioState);
      
      SwiftFormatter.WriteLeUInt16(stream, 0xFFFF);
    }

    public override string ToString()
    {
      // The null-conditional operators let a default-constructed instance be printed without
      // throwing.
      StringBuilder sb = new StringBuilder();

      sb.AppendLine("Params:");
      sb.AppendLine("  ReportParams: " + ReportParams?.ToString());
      sb.AppendLine("  OutputPioState: " + OutputPioState.ToString());
      sb.AppendLine("  PioParams: " + PioParams?.ToString());
      sb.AppendLine(string.Format("  TargetRadio: {0} Port: {1}", TargetRadio, TargetRadioPort));
      sb.AppendLine(string.Format("  TargetGSM IP: {0} Port: {1}", TargetGsmIp, TargetGsmPort));

      return sb.ToString();
    }

    #region Data validation

    public string TargetGsmIp { get; set; }
    public ushort TargetGsmPort { get; set; }
    public Radio TargetRadio { get; set; }
    public ushort TargetRadioPort { get; set; }

    /// <summary>
    /// The indexer returns an error message for the named property, or null when it passes or when
    /// the name is not one of the three handled cases.
    /// </summary>
    public string this[string columnName]
    {
      get
      {
        switch (columnName)
        {
          case "TargetGsmIp":
            IPAddress ip;
            if (!IPAddress.TryParse(TargetGsmIp, out ip))
              return "Invalid IP address value";
            break;

          case "TargetRadioPort":
            // For a ushort, these checks together reject only 0; every other value from 1 to 65535
            // passes.
            if ((TargetRadioPort < 0x0001) || (TargetRadioPort > 0xFFFF))
              return "The value should be in the range: 1 - 65535";
            if (!Regex.IsMatch(TargetRadioPort.ToString(), "^[1-9][0-9]*$"))
              return "The value should be in the range: 1 - 65535";
            break;

          case "TargetGsmPort":
            if ((TargetGsmPort < 0x0001) || (TargetGsmPort > 0xFFFF))
              return "The value should be in the range: 1 - 65535";
            if (!Regex.IsMatch(TargetGsmPort.ToString(), "^[1-9][0-9]*$"))
              return "The value should be in the range: 1 - 65535";
            break;
        }
        return null;
      }
    }
    #endregion

  }
}
