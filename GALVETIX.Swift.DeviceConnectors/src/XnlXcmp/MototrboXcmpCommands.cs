/*
 * Typed wrappers that each build one XCMP request, send it through the shared SwiftXcmpConnector
 * and unpack the reply into a plain result. Every method casts the object returned by Request to
 * the reply type it expects, so a different reply type raises InvalidCastException. Dispose only
 * drops the connector reference without disposing it, and later calls on this object then fail
 * with NullReferenceException.
 */
using System;
using GALVETIX.Swift.DeviceConnectors.Commands.AudioDevice;
using GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.DeviceDiscovery;
using GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.DeviceOperation;
using GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.Signaling;
using GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.TXRXControl;

namespace GALVETIX.Swift.DeviceConnectors.XnlXcmp
{
    public class MototrboXcmpCommands: IDisposable
    {
        private SwiftXcmpConnector m_xcmpConnector;

        public MototrboXcmpCommands(SwiftXcmpConnector xcmpConnector)
        {
            m_xcmpConnector = xcmpConnector;
        }

        public  object RadioStatus(RadioStatusCondition condition) 
        {
            var request = new RadioStatusRequestMessage();
            request.Condition = condition;

            // The reply value comes back untyped, so callers must cast it.
            return ((RadioStatusReplyMessage) m_xcmpConnector.Request(request)).Value;
        }

        public  virtual object Verinfo(VersionInformationType verinfoType) 
        {
            var request = new VersionInformationRequestMessage();
            request.InformationType = verinfoType;

            // Rejects unsupported types before anything is sent, so an unknown value throws
            // without a round trip to the device.
            switch (verinfoType)
            {
                case VersionInformationType.CpsVersion:
                case VersionInformationType.DspSwVersion:
                case VersionInformationType.FirmwareVersion:
                case VersionInformationType.FpgaVersion:
                case VersionInformationType.InternalModelNumber:
                case VersionInformationType.ModelNumber:
                case VersionInformationType.OEMString:
                case VersionInformationType.RadioPeripheralOptionNone:
                case VersionInformationType.RadioPeripheralOptionUsb:
                    break;

                case VersionInformationType.AvailableRegionTypesBitMask:
                case VersionInformationType.LastKnownRegion:
                case VersionInformationType.MicroKernelUpdateMethod:
                case VersionInformationType.PackageFileVersion:
                    break;

                default:
                    throw new ArgumentOutOfRangeException(nameof(verinfoType), verinfoType, null);
            }

            var reply = (VersionInformationReplyMessage)m_xcmpConnector.Request(request);
            // The reply is read according to the same type that was requested.
            switch (verinfoType)
            {
                case VersionInformationType.CpsVersion:
                case VersionInformationType.DspSwVersion:
                case VersionInformationType.FirmwareVersion:
                case VersionInformationType.FpgaVersion:
                case VersionInformationType.InternalModelNumber:
                case VersionInformationType.ModelNumber:
                case VersionInformationType.OEMString:
                case VersionInformationType.RadioPeripheralOptionNone:
                case VersionInformationType.RadioPeripheralOptionUsb:
                    // Text-valued types are decoded from the whole payload by GetStrings.
                    return VersionInformationReplyMessage.GetStrings(reply.Payload).ToString();

                case VersionInformationType.LastKnownRegion:
                    // Only the first payload element is used, cast to the region enum.
                    return (RegionTypes) reply.Payload[0];

                case VersionInformationType.AvailableRegionTypesBitMask:
                case VersionInformationType.MicroKernelUpdateMethod:
                case VersionInformationType.PackageFileVersion:
                    // These types return the first payload element unconverted.
                    return reply.Payload[0];

                default:
                    throw new ArgumentOutOfRangeException(nameof(verinfoType), verinfoType, null);
            }
        }

        public ShutDownReasons SystemReset(ShutDownOperations operation) 
        {
            var request = new ShutDownRequestMessage();
            request.ShutDownOperation = operation;

            return ((ShutDownReplyMessage)m_xcmpConnector.Request(request)).ShutDownReason;
        }

        /// <summary>
        /// Sets the Transmit function to key the transmitter; the reply gives the resulting
        /// transmit state.
        /// </summary>
        public TransmitControlStates KeyUp() 
        {
            var request = new TransmitControlRequestMessage
            {
                TransmitFunction = TransmitControlFunctions.Transmit,
                TransmitMode = TransmitControlModes.Set
            };

            return ((TransmitControlReplyMessage)m_xcmpConnector.Request(request)).TransmitState;
        }

        /// <summary>
        /// Same request as KeyUp but with UnTransmit, releasing transmission.
        /// </summary>
        public TransmitControlStates DeKey() 
        {
            var request = new TransmitControlRequestMessage
            {
                TransmitFunction = TransmitControlFunctions.UnTransmit,
                TransmitMode = TransmitControlModes.Set
            };  

            return ((TransmitControlReplyMessage)m_xcmpConnector.Request(request)).TransmitState;
        }



        public void CallControl(SwiftAudioCallInfo call, CallControlFunctions function)
        {
            // Checked first because the call's type, source and destination build the request.
            if (call == null)
                throw new ArgumentNullException(nameof(call));

            var request = new CallControlRequestMessage(call.CallType, call.Source, call.Destination) { CallFunction = function };
            // The reply is discarded, so only exceptions raised by Request reach the caller.
            m_xcmpConnector.Request(request);
        }


        public RemoteControlStatus RemoteControl(RemoteControlFeatures feature)
        {
            var request = new RemoteControlRequestMessage { ControlFeature = feature };

            // Returns the control status the reply reports for the requested feature.
            return ((RemoteControlReplyMessage)m_xcmpConnector.Request(request)).ControlStatus;
        }


        public void Dispose()
        {
            // Does not dispose the connector; it only stops this object from using it.
            m_xcmpConnector = null;
        }
    }
}
