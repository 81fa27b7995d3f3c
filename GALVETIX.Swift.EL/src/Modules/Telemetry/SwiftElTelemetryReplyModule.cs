/*
 * Builds the handlers that answer telemetry requests. A get-request parser yields a receive
 * handler, and the reply message is rendered into it with the parser's TransactionId. Three pin
 * handlers (toggle, set and clear) each write an output-pin mask read from the receive buffer, and
 * a set-request parser is given their names. A selector handler tests that neither request handler
 * has executed. An unnamed handler in cfg.SwiftReceivedDataHandlers executes the selector and then
 * sends the TX buffer to the RX remote address.
 */
#region Using

using System;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Conditions;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Functions.FuncWControlAndValue;
using GALVETIX.Swift.EL.Functions.SendDataFunctions;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.ElContainers;
using GALVETIX.Swift.EL.Modules.AppProtocols.Telemetry;

#endregion

namespace GALVETIX.Swift.EL.Modules.Telemetry
{
    [XmlType(TelemetryReply)]
    public class SwiftElTelemetryReplyModule : SwiftElConfigurationModule
    {
        private const string TelemetryReply = "TelemetryReply";


        [XmlIgnore]
        public override string TypeName
        {
            get
            {
                return TelemetryReply;
            }
        }
        internal override SwiftElConfiguration IncludeInternal(SwiftElConfiguration cfg)
        {
            // A null cfg is rejected here, before either parser is given it.
            if (cfg == null) throw new ArgumentNullException(nameof(cfg));

            var parser = new SwiftElGetTelemetryRequestMessage();
            var rxHandler = parser.Parser(cfg);
            // The reply takes the parser's TransactionId, so Parser(cfg) must run first. The reply
            // is rendered into rxHandler before that handler joins the pool.
            new SwiftElTelemetryReplyMessage
            {
                TransactionId = parser.TransactionId
            }.Render(rxHandler);
            cfg.SwiftHandlersPool.Add(rxHandler);


            // The three pin handlers share one shape. They differ only in the last ElConEqual
            // argument (2 toggle, 1 set, 0 clear) and in the TOutputPinsControl. Each reads its
            // pin mask as one byte at RxBufOffset 4.
            var handlerTogglePin = new SwiftElHandler
            {
                Name = CreateStrongName("TogglePioHandler"),
                SwiftConditions = { RxVariable.ElConEqual(TPackAlgorithm.Byte, 3, 2) },
                SwiftFuns =
                    {
                        new SwiftElFuncSetOutputPinsMask
                        {
                            Control = TOutputPinsControl.ToggleOutputPins,
                            Pins = new RxVariable {VariableType = TPackAlgorithm.Byte, RxBufOffset = 4}
                        }
                    }
            };
            cfg.SwiftHandlersPool.Add(handlerTogglePin);

            var handlerSetPin = new SwiftElHandler
            {
                Name = CreateStrongName("SetPioHandler"),
                SwiftConditions = { RxVariable.ElConEqual(TPackAlgorithm.Byte, 3, 1) },
                SwiftFuns =
                    {
                        new SwiftElFuncSetOutputPinsMask
                        {
                            Control = TOutputPinsControl.SetOutputPins,
                            Pins = new RxVariable {VariableType = TPackAlgorithm.Byte, RxBufOffset = 4}
                        }
                    }
            };
            cfg.SwiftHandlersPool.Add(handlerSetPin);
            var handlerClearPin = new SwiftElHandler
            {
                Name = CreateStrongName("ClearPioHandler"),
                SwiftConditions = { RxVariable.ElConEqual(TPackAlgorithm.Byte, 3, 0) },
                SwiftFuns =
                    {
                        new SwiftElFuncSetOutputPinsMask
                        {
                            Control = TOutputPinsControl.ClearOutputPins,
                            Pins = new RxVariable {VariableType = TPackAlgorithm.Byte, RxBufOffset = 4}
                        }
                    }
            };
            cfg.SwiftHandlersPool.Add(handlerClearPin);

            // The set-request parser refers to the pin handlers by Name, so those handlers are
            // created first. The names passed here must be the ones of the handlers added to the
            // pool above.
            var set = new SwiftElSetTelemetryRequestMessage
            {
                SetPioHandler = handlerSetPin.Name,
                ClearPioHandler = handlerClearPin.Name,
                TogglePioHandler = handlerTogglePin.Name
            }.Parser(cfg);
            cfg.SwiftHandlersPool.Add(set);

            // This handler has conditions only and no functions. Its two conditions require both
            // the get-request handler and the set-request handler to report HandlerHasNotExecuted.
            var operationSelectorHandler = new SwiftElHandler
            {
                Name = CreateStrongName("operationSelectorHandler"),
                SwiftConditions =
                    {
                        rxHandler.ElConResult(HandlerResult.HandlerHasNotExecuted),
                        set.ElConResult(HandlerResult.HandlerHasNotExecuted)
                    }
            };
            cfg.SwiftHandlersPool.Add(operationSelectorHandler);

            // The selector is executed with PrerequisiteToContinue.HandlerHasNotExecuted, and only
            // after that comes the send of the TX buffer. This handler is given no Name.
            var rxBroadcastHandler = new SwiftElHandler
            {
                SwiftFuns =
                    {
                        operationSelectorHandler.ElFunExecute(PrerequisiteToContinue.HandlerHasNotExecuted),
                        new SwiftElFuncSendTxBufToRxRemoteAddress()
                    }
            };
            cfg.SwiftReceivedDataHandlers.Add(rxBroadcastHandler);

            return cfg;
        }
    }
}
