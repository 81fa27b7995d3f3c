/*
 * Builds and parses the request that asks a radio to execute a remote control feature on itself or
 * on another unit. Callers set ControlFeature, ControlOperation and DeviceId on a new instance,
 * and RenderParameters writes them after the base parameters. The byte-array constructor reads the
 * same fields back from a received request. The address is always rendered as a type byte, a size
 * byte of 3 and a 24-bit id, followed by two zero bytes.
 */
using System;
using System.IO;
using System.Text;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Messages;

namespace GALVETIX.Swift.DeviceConnectors.XnlXcmp.Messages.XCMP.DeviceOperation
{
  public class RemoteControlRequestMessage : XcmpMessage
  {
    /// <summary>
    /// The initializers give the Monitor feature, the ExecuteFeature operation and device 0, which
    /// renders as the local device.
    /// </summary>
    private RemoteControlFeatures   m_controlFeature    = RemoteControlFeatures.Monitor;
    private RemoteControlOperations m_controlOperation = RemoteControlOperations.ExecuteFeature;
    private int                     m_deviceId          = 0;

    #region ctor

    public RemoteControlRequestMessage()
      : base(XcmpOperations.Remote_Control_Request, XnlProtocolTypesExtended.Primary)
    {

    }

    public RemoteControlRequestMessage(byte[] data)
      : base(data)
    {
      // Feature at 16, operation at 17 and address type at 18; offset 19, where RenderParameters
      // puts the size byte, is skipped.
      m_controlFeature = (RemoteControlFeatures)data[16];
      m_controlOperation = (RemoteControlOperations)data[17];
      XcmpAddressTypes addrType = (XcmpAddressTypes)data[18];
      int pos = 20;
      // Local gives 0, MototrboId reads 3 bytes, MdcId 2 bytes and the other listed types 4 bytes.
      // An unlisted type keeps the initial value 0.
      switch (addrType)
      {
        case XcmpAddressTypes.Local:
          m_deviceId = 0;
          break;
        case XcmpAddressTypes.MototrboId:
          m_deviceId = (int)SwiftFormatter.ReadBeUInt24(data, ref pos);
          break;
        case XcmpAddressTypes.MdcId:
          m_deviceId = SwiftFormatter.ReadBeUInt16(data, ref pos);
          break;
        case XcmpAddressTypes.IpV4Address:
        case XcmpAddressTypes.MotoRalnenexIpV6:
        case XcmpAddressTypes.E164:
        case XcmpAddressTypes.DSatPriDeviceId:
        case XcmpAddressTypes.PhoneNumber:
        case XcmpAddressTypes.Villa:
        case XcmpAddressTypes.Ani:
        case XcmpAddressTypes.Dtmf:
        case XcmpAddressTypes.QuikCallIi:
        case XcmpAddressTypes.DmrId:
        case XcmpAddressTypes.Select5:
        case XcmpAddressTypes.AccessCode:
          m_deviceId = (int)SwiftFormatter.ReadBeUInt32(data, ref pos);
          break;
      }
    }

    #endregion

    #region Public Members

    public RemoteControlFeatures ControlFeature
    {
      get { return m_controlFeature; }
      set { m_controlFeature = value; }
    }

    public RemoteControlOperations ControlOperation
    {
      get { return m_controlOperation; }
      set { m_controlOperation = value; }
    }

    public int DeviceId
    {
      get { return m_deviceId; }
      set { m_deviceId = value; }
    }

    #endregion Public Methods

    protected override void RenderParameters(Stream stream)
    {
      base.RenderParameters(stream);
      stream.WriteByte((byte)m_controlFeature);
      stream.WriteByte((byte)m_controlOperation);
      // Executing RadioDekey is always addressed as MototrboId with id 0, whatever DeviceId holds.
      if ((m_controlFeature == RemoteControlFeatures.RadioDekey) && (m_controlOperation == RemoteControlOperations.ExecuteFeature))
      {
        stream.WriteByte((byte)XcmpAddressTypes.MototrboId);
        stream.WriteByte(3); //following data is 3 bytes
        SwiftFormatter.WriteBeUInt24(stream, 0);
      }
      else
      {
        // DeviceId 0 selects the local device, and any other value is sent as a MototrboId; for
        // example DeviceId 12345 renders as the type byte, 03, 00 30 39.
        if (m_deviceId == 0)
        {
          stream.WriteByte((byte) XcmpAddressTypes.Local);//local device 
          stream.WriteByte(3); //following data is 3 bytes
          SwiftFormatter.WriteBeUInt24(stream, 0);
        }
        else
        {
          stream.WriteByte((byte) XcmpAddressTypes.MototrboId); //MotoRALNENEX unit ID
          stream.WriteByte(3); //following data is 3 bytes
          SwiftFormatter.WriteBeUInt24(stream, (uint) m_deviceId);
        }        
      }
      // Every rendering ends with this two-byte zero, whichever address branch ran.
      SwiftFormatter.WriteBeUInt16(stream, 0);
    }

    #region Overrides of Object

    public override string Dump()
    {
      StringBuilder sb = new StringBuilder();
      sb.Append(base.Dump());
      sb.AppendLine("ControlFeature: " + m_controlFeature);
      sb.AppendLine("ControlOperation: " + m_controlOperation);
      sb.AppendLine("DeviceId: " + m_deviceId);
      return sb.ToString();
    }

    #endregion
  }
}
