/*
 * Generates event-logic handlers that read framed messages from a CAN-LOG B4 on the serial port
 * and pass each one to the parser of the matching configured value. IncludeInternal drives the
 * build: it allocates the command and length globals, then creates the number reader, the command
 * switch, the header reader, the framing loop and finally the received-data handler that starts
 * the loop. Incoming data flows dataHandler → parserWhile → parserCdmSwitch → one value parser.
 * The header byte, command and payload length pass between them through shared registers and
 * globals. At start-up the module also requests the device interval and, when ProgramNumber is
 * set, checks the device program.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Conditions.LogicalConditions;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Enums.GlobalVariable;
using GALVETIX.Swift.EL.Extensions;
using GALVETIX.Swift.EL.Extentions.UserDataManagement;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Functions.Mototrbo;
using GALVETIX.Swift.EL.Functions.SendDataFunctions;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.ElContainers;

namespace GALVETIX.Swift.EL.Modules.CanLogModule.Bv4
{
    public class CanLogB4Module : SwiftElConfigurationModule
    {
        #region Private Fields

        /// <summary>
        /// Frame start byte; parserWhile and dataHandler act only while the byte last read into the
        /// header register equals it.
        /// </summary>
        internal const byte Header = 0xC7; 
        private bool m_debug;
        private int m_programNumber;
        public const string CanLogBv4 = "CanLogBv4";
        private SwiftElHandler m_numberReader;
        /// <summary>
        /// Register that every number read lands in. It is the same register as c_hdrReg, so
        /// reading a value overwrites the last header byte.
        /// </summary>
        private const TGlobalRWVariable c_resultReg = TGlobalRWVariable.UserVariable1;
        private const TGlobalRWVariable c_hdrReg = TGlobalRWVariable.UserVariable1;

        #endregion Private Fields

        #region Constructor

        /// <summary>
        /// The collection is hooked before any value is added, so every value added afterwards gets
        /// this module as Owner.
        /// </summary>
        public CanLogB4Module()
        {
            Values = new ObservableCollection<CanLogB4Value>();
            Values.CollectionChanged += UsedValues_CollectionChanged;
        }

        #endregion Constructor

        [XmlIgnore]
        public override string TypeName
        {
            get
            {
                return CanLogBv4;
            }
        }

        #region Public Properties

        public ObservableCollection<CanLogB4Value> Values { get; }

        /// <summary>
        /// Zero means no program check: IncludeInternal then allocates no programNumber global and
        /// does not assign ProgramNumberMem, and program_number builds no checkProgram handler.
        /// </summary>
        [XmlAttribute]
        public int ProgramNumber
        {
            get
            {
                return m_programNumber;
            }
            set
            {
                m_programNumber = value;
                OnPropertyChanged("ProgramNumber");
            }
        }

        /// <summary>
        /// When true, each value parser also shows its opcode and the value read as overlay text
        /// and plays the CAN_Received tone.
        /// </summary>
        [XmlAttribute]
        public bool Debug
        {
            get
            {
                return m_debug;
            }
            set
            {
                m_debug = value;
                OnPropertyChanged("Debug");
            }
        }

        /// <summary>
        /// Assigned by IncludeInternal only when ProgramNumber is nonzero; program_number tests it
        /// for null to decide whether to build the program check.
        /// </summary>
        internal SwiftElGlobalVariable ProgramNumberMem { get; private set; }

        #endregion Public Properties

        #region Private Methods

        /// <summary>
        /// Keeps CanLogB4Value.Owner in step with membership: added items point to this module and
        /// removed ones are set to null. Clear raises a Reset event whose OldItems is null, so
        /// items removed that way keep their Owner.
        /// </summary>
        private void UsedValues_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null && e.NewItems.Count > 0)
            {
                foreach (object item in e.NewItems)
                {
                    ((CanLogB4Value)item).Owner = this;
                }
            }

            if (e.OldItems != null && e.OldItems.Count > 0)
            {
                foreach (object item in e.OldItems)
                {
                    ((CanLogB4Value)item).Owner = null;
                }
            }
        }

        #endregion Private Methods

        #region Internal Methods

        /// <summary>
        /// Returns a call to the shared numberReader handler and reports c_resultReg as the
        /// register the number ends up in. The len argument is not used, because numberReader takes
        /// the length from parserLen itself. m_numberReader is assigned in IncludeInternal, so
        /// calling this earlier throws NullReferenceException.
        /// </summary>
        internal SwiftElFunction StreamReadInt(SwiftElGlobalVariable len, out TGlobalRWVariable result)
        {
            result = c_resultReg;
            return m_numberReader.ElFunExecute(PrerequisiteToContinue.Any);
        }

        /// <summary>
        /// Returns null without touching cfg when Values is empty, so the module then adds nothing.
        /// The build order matters: ProgramNumberMem and m_numberReader must exist before
        /// parser_cdm_switch runs, because program_number tests ProgramNumberMem and StreamReadInt
        /// uses m_numberReader. The switch and the header reader must exist before parser_while,
        /// which calls both.
        /// </summary>
        internal override SwiftElConfiguration IncludeInternal(SwiftElConfiguration cfg)
        {
            if (cfg == null)
            {
                throw new ArgumentNullException("cfg");
            }

            if (Values.Count == 0)
            {
                return null;
            }

            // parserCmd holds the current frame's 16-bit little-endian command and parserLen its
            // one-byte payload length. parserWhile writes both, and both are handed to every
            // parser built below.
            var cmdMem = cfg.GlobalVariables.Add(CreateStrongName("parserCmd"), TPackAlgorithm.LeUInt16);
            var lenMem = cfg.GlobalVariables.Add(CreateStrongName("parserLen"), TPackAlgorithm.Byte);

            if (m_programNumber != 0)
            {
                // The start handler loads the configured number into this global so checkProgram
                // can compare against it; for example, ProgramNumber 5 is stored as 5 in an LE
                // uint32.
                ProgramNumberMem = cfg.GlobalVariables.Add(CreateStrongName("programNumber"), TPackAlgorithm.LeUInt32);
                cfg.SwiftStartHandlers.Add(ProgramNumberMem.ElFunSet((uint)m_programNumber));
            }

            m_numberReader = number_reader(cfg, lenMem, c_resultReg);
            var parserCdmSwitch = parser_cdm_switch(cfg, cmdMem, lenMem);
            var parserHdrReader = parser_hdr_reader(cfg, c_hdrReg);
            var parserData = parser_while(cfg, c_hdrReg, cmdMem, lenMem, parserCdmSwitch, parserHdrReader);
            data_handler(cfg, parserHdrReader, c_hdrReg, parserData);

            return cfg;
        }

        /// <summary>
        /// Builds the dispatcher that runs once per frame. It calls each value parser in Values
        /// order, then the program-number and interval response parsers, each guarded by
        /// HandlerHasNotExecuted. Finally it advances RxBufOffset by the frame's payload length,
        /// e.g. by 2 when parserLen is 2.
        /// </summary>
        SwiftElHandler parser_cdm_switch(SwiftElConfiguration cfg, SwiftElGlobalVariable cmdMem, SwiftElGlobalVariable lenMem)
        {
            var handler = new SwiftElHandler { Name = CreateStrongName("parserCdmSwitch") };

            var valueReg = TGlobalRWVariable.UserVariable1;
            foreach (var item in Values)
            {
                // valueReg is overwritten on every pass. After the loop it holds the register from
                // the last value's parser, and the program and interval parsers use that register
                // as their result.
                SwiftElHandler parser = item.GetParser(cmdMem, lenMem, out valueReg);
                // The tx buffer only adds a trace event to the parser and is disposed right after.
                using (var txBuffer = item.GetTxBuffer(valueReg))
                {
                    txBuffer.TraceEvent(parser, TControl.Down);
                    if (m_debug)
                    {
                        parser.SwiftFuns.Add(StringExtension.ElFunDisplay(String.Format("{0} %x", item.Opcode), TDisplayTextRegion.OverlayText, 0x05, valueReg));
                        parser.SwiftFuns.Add(ToneExtensions.ElFunPlay(ToneIdentifiers.CAN_Received));
                    }
                }
                // Each parser goes into the handler pool so the switch's execute calls can reach
                // it.
                cfg.SwiftHandlersPool.Add(parser);
                handler.SwiftFuns.Add(parser.ElFunExecute(PrerequisiteToContinue.HandlerHasNotExecuted));
            }

            var programNumberHandler = program_number(cfg, cmdMem, lenMem, valueReg);
            cfg.SwiftHandlersPool.Add(programNumberHandler);
            handler.SwiftFuns.Add(programNumberHandler.ElFunExecute(PrerequisiteToContinue.HandlerHasNotExecuted));

            var sendIntervalHandler = send_interval(cfg, cmdMem, lenMem, valueReg);
            cfg.SwiftHandlersPool.Add(sendIntervalHandler);
            handler.SwiftFuns.Add(sendIntervalHandler.ElFunExecute(PrerequisiteToContinue.HandlerHasNotExecuted));

            handler.SwiftFuns.Add(TGlobalRWVariable.RxBufOffset.ElFunAdd(lenMem));
            cfg.SwiftHandlersPool.Add(handler);
            return handler;
        }

        /// <summary>
        /// Builds the parser for the set-program response, which reads into UserVariable4 and
        /// resultReg. With a program number configured, it appends checkProgram. When the reported
        /// program differs from ProgramNumberMem and UserVariable4 is 0, checkProgram plays the
        /// error tone, shows the current and new numbers, and sends a set-program message carrying
        /// ProgramNumberMem over the UART.
        /// </summary>
        SwiftElHandler program_number(SwiftElConfiguration cfg, SwiftElGlobalVariable cmdMem, SwiftElGlobalVariable lenMem, TGlobalRWVariable resultReg)
        {
            var current = new CanLogB4SetProgramMessage {Owner = this };
            var parser = current.GetParser(cmdMem, lenMem, TGlobalRWVariable.UserVariable4, resultReg);

            if (ProgramNumberMem != null)
            {
                var handler = new SwiftElHandler()
                {
                    Name = CreateStrongName("checkProgram"),
                    SwiftConditions =
                {
                    ProgramNumberMem.ElConNotEqual(resultReg), //required program number != result (from get)
                    TGlobalRWVariable.UserVariable4.ElConEqual(0) // check set
                },
                    SwiftFuns =
                {
                    ToneExtensions.ElFunPlay(ToneIdentifiers.ErrorTone),
                    StringExtension.ElFunDisplayHdr("CAN LOG PROGRAM", TDisplayTextRegion.OverlayText, 0x1E),
                    StringExtension.ElFunDisplay("Current: %d", TDisplayTextRegion.Region1, 0x1E, resultReg),
                    StringExtension.ElFunDisplay("New: %d", TDisplayTextRegion.Region2, 0x1E, ProgramNumberMem)
                }
                };

                // The outgoing message is added to checkProgram's functions, so it goes out only
                // when that handler's conditions hold.
                using (var txBuffer = current.GetTxBuffer(ProgramNumberMem))
                {
                    txBuffer.SendSerial(handler, SwiftElFuncSendSerialData.SerialPortId.UART);
                }

                cfg.SwiftHandlersPool.Add(handler);
                parser.SwiftFuns.Add(handler.ElFunExecute(PrerequisiteToContinue.Any));
            }
            return parser;
        }

        /// <summary>
        /// At start a get-interval frame goes out over the UART. The parser built for the interval
        /// response runs checkInterval, which fires when the reported interval differs from 0xFF.
        /// It then plays the intercom tone, shows the reported interval and sends a set-interval
        /// message with interval 0xFF. A reply of 255 therefore triggers nothing, while a reply of
        /// 10 leads to a new set message.
        /// </summary>
        SwiftElHandler send_interval(SwiftElConfiguration cfg, SwiftElGlobalVariable cmdMem, SwiftElGlobalVariable lenMem, TGlobalRWVariable resultReg)
        {
            var onStart = new SwiftElHandler();
            onStart.Name = CreateStrongName("requestIntervalOnStart");
            cfg.SwiftStartHandlers.Add(onStart);

            var getIntervalMessage = new CanLogB4GetIntervalMessage { Owner = this };
            using (var txBuffer = getIntervalMessage.GetTxBuffer())
            {
                txBuffer.SendSerial(onStart, SwiftElFuncSendSerialData.SerialPortId.UART);
            }

            const byte defaultInterval = 0xFF;

            var setIntervalMessage = new CanLogB4SetIntervalMessage();
            setIntervalMessage.Owner = this;
            setIntervalMessage.Interval = defaultInterval;

            var setIntervalHandler = new SwiftElHandler()
            {
                Name = CreateStrongName("checkInterval"),
                SwiftConditions =
                {
                    resultReg.ElConNotEqual(setIntervalMessage.Interval)//required interval != result (from get)
                },
                SwiftFuns =
                {
                    ToneExtensions.ElFunPlay(ToneIdentifiers.Intercom_Tone),
                    StringExtension.ElFunDisplayHdr("CAN LOG", TDisplayTextRegion.OverlayText, 0x1E),
                    StringExtension.ElFunDisplay("Interval: %d", TDisplayTextRegion.Region1, 0x1E, resultReg)
                }
            };

            cfg.SwiftHandlersPool.Add(setIntervalHandler);

            using (var txBuffer = setIntervalMessage.GetTxBuffer())
            {
                txBuffer.SendSerial(setIntervalHandler, SwiftElFuncSendSerialData.SerialPortId.UART);
            }

            //parse result
            var parser = setIntervalMessage.GetParser(cmdMem, lenMem, TGlobalRWVariable.UserVariable4, resultReg);
            parser.SwiftFuns.Add(setIntervalHandler.ElFunExecute(PrerequisiteToContinue.Any));

            return parser; 
        }
        /// <summary>
        /// One framing-loop pass for a frame whose header byte is already in hdrReg. It reads the
        /// 16-bit command into parserCmd and the length byte into parserLen, reusing hdrReg as
        /// scratch, then dispatches through parserCdmSwitch. It steps one more byte past the
        /// payload, resets hdrReg and reads the next header byte. For a frame C7, command low,
        /// command high, 02, two payload bytes and one trailing byte, parserCmd gets the command
        /// and parserLen gets 2. Both conditions must hold, so the loop stops at the end of the
        /// data or at a byte other than Header.
        /// </summary>
        SwiftElHandler parser_while(SwiftElConfiguration cfg, TGlobalRWVariable hdrReg, SwiftElGlobalVariable cmdReg, SwiftElGlobalVariable lenReg, SwiftElHandler parserCdmSwitch, SwiftElHandler parserHdrReader)
        {
            var handler = new SwiftElHandler()
            {
                Name = CreateStrongName("parserWhile"),
                SwiftConditions =
                {
                    TGlobalVariable.RxBufOffset.ElConLess(TGlobalVariable.RxDataLength),//end of while data
                    hdrReg.ElConEqual(Header),//hdr present
                },
                SwiftFuns =
                {
                    hdrReg.ElFuncReadFromRx(TPackAlgorithm.LeUInt16),
                    cmdReg.ElFunSet(hdrReg),
                    hdrReg.ElFuncReadFromRx(TPackAlgorithm.Byte),
                    lenReg.ElFunSet(hdrReg),
                    parserCdmSwitch.ElFunExecute(PrerequisiteToContinue.Any),
                    TGlobalRWVariable.RxBufOffset.ElFunInc(),
                    hdrReg.ElFunReset(),
                    parserHdrReader.ElFunExecute(PrerequisiteToContinue.Any)
                }

            };
            cfg.SwiftHandlersPool.Add(handler);
            return handler;
        }

        /// <summary>
        /// Reads one byte into hdrReg only while unread received data remains; at the end of the
        /// buffer hdrReg keeps its value, which after parserWhile's reset is no longer Header.
        /// </summary>
        SwiftElHandler parser_hdr_reader(SwiftElConfiguration cfg, TGlobalRWVariable hdrReg)
        {
            var handler = new SwiftElHandler()
            {
                Name = CreateStrongName("parserHdrReader"),
                SwiftConditions =
                {
                    TGlobalVariable.RxBufOffset.ElConLess(TGlobalVariable.RxDataLength),//end of while data
                },
                SwiftFuns =
                {
                    hdrReg.ElFuncReadFromRx(TPackAlgorithm.Byte)
                }
            };
            cfg.SwiftHandlersPool.Add(handler);
            return handler;
        }

        /// <summary>
        /// Entry point for received data. It is registered as a received-data handler for
        /// serial-port data only, requires parserHdrReader to have executed and the byte it read to
        /// equal Header, and then runs parserWhile with WhileHandlerHasExecuted as its
        /// prerequisite.
        /// </summary>
        void data_handler(SwiftElConfiguration cfg, SwiftElHandler parserHdrReader, TGlobalRWVariable hdrReg, SwiftElHandler parserWhile)
        {
            var handler = new SwiftElHandler()
            {
                Name = CreateStrongName("dataHandler"),
                SwiftConditions =
                {
                    new SwiftElConditionLogicalDataSource{Source = DataTransport.SerialPort},
                    parserHdrReader.ElConExecuted(),
                    hdrReg.ElConEqual(Header),//hdr present
                },
                SwiftFuns =
                {
                     parserWhile.ElFunExecute(PrerequisiteToContinue.WhileHandlerHasExecuted)
                }

            };
            cfg.SwiftReceivedDataHandlers.Add(handler);
        }

        /// <summary>
        /// Builds numberReader, which reads the payload into resultReg according to parserLen: one
        /// byte, or little-endian 16, 24 or 32 bits for lengths 1 to 4. Each sized reader is pooled
        /// and called with HandlerHasNotExecuted, and the last step stores uint.MaxValue. For
        /// parserLen 3 only intReader's condition holds, so resultReg receives a 24-bit
        /// little-endian value.
        /// </summary>
        SwiftElHandler number_reader(SwiftElConfiguration cfg, SwiftElGlobalVariable lenMem, TGlobalRWVariable resultReg)
        {
            var readByte = new SwiftElHandler
            {
                Name = CreateStrongName("byteReader"),
                SwiftConditions =
                {
                    lenMem.ElConEqual(1)
                },
                SwiftFuns =
                {
                    resultReg.ElFuncReadFromRx(TPackAlgorithm.Byte)
                }
            };
            cfg.SwiftHandlersPool.Add(readByte);

            var readUshort = new SwiftElHandler
            {
                Name = CreateStrongName("ushortReader"),
                SwiftConditions =
                {
                    lenMem.ElConEqual(2)
                },
                SwiftFuns =
                {
                    resultReg.ElFuncReadFromRx(TPackAlgorithm.LeUInt16)
                }
            };
            cfg.SwiftHandlersPool.Add(readUshort);

            var readInt = new SwiftElHandler
            {
                Name = CreateStrongName("intReader"),
                SwiftConditions =
                {
                    lenMem.ElConEqual(3)
                },
                SwiftFuns =
                {
                    resultReg.ElFuncReadFromRx(TPackAlgorithm.LeUInt24),
                }
            };
            cfg.SwiftHandlersPool.Add(readInt);

            var readUint = new SwiftElHandler
            {
                Name = CreateStrongName("uintReader"),
                SwiftConditions =
                {
                    lenMem.ElConEqual(4)
                },
                SwiftFuns =
                {
                    resultReg.ElFuncReadFromRx(TPackAlgorithm.LeUInt32),
                }
            };
            cfg.SwiftHandlersPool.Add(readUint);

            var numberReader = new SwiftElHandler
            {
                Name = CreateStrongName("numberReader"),
                SwiftFuns =
                {
                    readByte.ElFunExecute(PrerequisiteToContinue.HandlerHasNotExecuted),
                    readUshort.ElFunExecute(PrerequisiteToContinue.HandlerHasNotExecuted),
                    readInt.ElFunExecute(PrerequisiteToContinue.HandlerHasNotExecuted),
                    readUint.ElFunExecute(PrerequisiteToContinue.HandlerHasNotExecuted),
                    resultReg.ElFunSet(uint.MaxValue), //not supported type
                }
            };
            cfg.SwiftHandlersPool.Add(numberReader);
            return numberReader;
        }
        #endregion
    }
}
