/*
 * Builds a loopback test between two devices over radio, LAN, RS232 and RS485, each enabled by its
 * own flag. The master sends a fixed TEST payload on every enabled link, retrying until it can. On
 * each enabled link, a received-data handler counts messages in its own user variable, shows the
 * count, checks the payload and echoes TEST back, so traffic bounces between both sides. Once a
 * count passes 500 the link's OK text appears, and on the master the echo stops there. RS232 also
 * exercises the RTS and CTS pins, and incoming LAN data is always routed to the network protocol
 * parser.
 */
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Conditions;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Functions.DataArrayFunctions.SwiftExFunctionsW.StringToTxDataBufFunctions;
using GALVETIX.Swift.EL.Functions.Mototrbo;
using GALVETIX.Swift.EL.Functions.SendDataFunctions;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.ElContainers;
using GALVETIX.Swift.EL.Conditions.LogicalConditions;
using GlobalVariable = GALVETIX.Swift.EL.Enums.GlobalVariable.TGlobalVariable;
using GlobalRWVariable = GALVETIX.Swift.EL.Enums.GlobalVariable.TGlobalRWVariable;
using StringExtension = GALVETIX.Swift.EL.Functions.Mototrbo.StringExtension;
using GALVETIX.Swift.EL.Conditions.PinsConditions;

namespace GALVETIX.Swift.EL.Modules.Solutions
{
    public class SwiftSplc1000TestModule : SwiftElConfigurationModule
    {
        /// <summary>
        /// Target id for radio sends; it is cast to uint there, so a negative value wraps, e.g. -1
        /// becomes 0xFFFFFFFF.
        /// </summary>
        private int m_radioId;
        /// <summary>
        /// Destination address passed as given to both LAN send functions, the master's first send
        /// and the LAN echo.
        /// </summary>
        private string m_ip;
        /// <summary>
        /// Selects the initiating side. The master builds the first send, the retry loop and the
        /// pin-driven RS232 exchange, and stops echoing past the count limit; the other side only
        /// answers.
        /// </summary>
        private bool m_master;
        private bool m_testRadio;
        private bool m_testLan;
        private bool m_test232;
        private bool m_test485;
        /// <summary>
        /// Payload sent on every link and also the text that incoming data is checked for, so
        /// sender and checker stay in step within one configuration.
        /// </summary>
        private const string c_data = @"TEST";

        public override string TypeName
        {
            get { return @"Splc1000 Test"; }
        }

        [XmlAttribute]
        public bool Master
        {
            get { return m_master; }
            set
            {
                if (m_master == value) return;
                m_master = value;
                OnPropertyChanged(@"Master");
            }
        }

        [XmlAttribute]
        public bool TestRadio
        {
            get { return m_testRadio; }
            set
            {
                if (m_testRadio == value) return;
                m_testRadio = value;
                OnPropertyChanged(@"TestRadio");
            }
        }

        [XmlAttribute]
        public int RadioId
        {
            get { return m_radioId; }
            set
            {
                if (m_radioId == value) return;
                m_radioId = value;
                OnPropertyChanged(@"RadioId");
            }
        }

        [XmlAttribute]
        public bool TestLan
        {
            get { return m_testLan; }
            set
            {
                if (m_testLan == value) return;
                m_testLan = value;
                OnPropertyChanged(@"TestLan");
            }
        }

        [XmlAttribute]
        public string Ip
        {
            get { return m_ip; }
            set
            {
                if (m_ip == value) return;
                m_ip = value;
                OnPropertyChanged(@"Ip");
            }
        }
              
        [XmlAttribute]
        public bool Test232
        {
            get { return m_test232; }
            set
            {
                if (m_test232 == value) return;
                m_test232 = value;
                OnPropertyChanged(@"Test232");
            }
        }

        [XmlAttribute]
        public bool Test485
        {
            get { return m_test485; }
            set
            {
                if (m_test485 == value) return;
                m_test485 = value;
                OnPropertyChanged(@"Test485");
            }
        }

        /// <summary>
        /// Adds the shared check handlers first, then the master block, then a counter and a
        /// received-data handler for each enabled link, and last the unconditional LAN routing
        /// handler. Handlers built earlier are referenced later through ElFunExecute, ElFunStart or
        /// ElConNotExecuted.
        /// </summary>
        internal override SwiftElConfiguration IncludeInternal(SwiftElConfiguration cfg)
        {
            #region Common
            // Has a condition but no functions, so executing it only records whether the received
            // data contains TEST. commonCheckErrors then tests that record through
            // ElConNotExecuted.
            var commonCheckString = new SwiftElHandler()
            {
                Name = CreateStrongName(@"checkString"),
                SwiftConditions =
                {
                    new SwiftElConditionRxDataHasString {Data = c_data}
                }
            };
            cfg.SwiftHandlersPool.Add(commonCheckString);

            // Fires when the TEST check did not pass and writes DATA CORRUPTED, centered, in
            // region 1, the same region the radio counter writes to.
            var commonCheckErrors = new SwiftElHandler
            {
                Name = CreateStrongName(@"checkData"),
                SwiftConditions =
                {
                    commonCheckString.ElConNotExecuted()
                },
                SwiftFuns =
                {
                    @"DATA CORRUPTED".ElFunDisplay(TDisplayTextRegion.Region1, 0,
                        SwiftElFuncStringToTxDataBuf.TTextAlignment.Center)
                }
            };
            cfg.SwiftHandlersPool.Add(commonCheckErrors);
            // Count a link must exceed before its OK text appears, so OK shows from the 501st
            // message. The master's RS232 pin exchange uses half of it, 250.
            const ushort count = 500;
            #endregion
            
            // Clears RTS when started after a delay, ending a pulse that the master block or the
            // master's CTS handler raised.
            var post232PinsMessage = new SwiftElHandler
            {
                Name = CreateStrongName(@"post232PinsMessage"),
                SwiftFuns =
                {
                    new SwiftElFuncSetRtsPin{Control = SwiftElFuncSetRtsPin.TRtsPinControl.ClearOutput}
                }
            };
            cfg.SwiftHandlersPool.Add(post232PinsMessage);

            // Prerequisite used when each link executes its counter handler. Any lets the list
            // continue whatever the counter did. The master switches to HandlerHasNotExecuted, so
            // once a counter fires past the limit, the check and echo that follow in that list are
            // skipped.
            var prereq = PrerequisiteToContinue.Any;

            #region Master
            if (m_master)
            {
                prereq = PrerequisiteToContinue.HandlerHasNotExecuted;

                // First transmission: TEST is copied into the transmit buffer once, and each
                // enabled link below appends its own send or pin action to the same function list.
                var masterBlock = new SwiftElHandler
                {
                    Name = CreateStrongName(@"Master"),
                    SwiftFuns =
                    {
                        new SwiftElFuncAllocAndCopyStringToTxDataBuf{Data = c_data}
                    }
                };

                if (m_testRadio)
                {
                    // Holds the whole block back until the main radio has a non-zero id; waitRadio
                    // keeps retrying until this passes.
                    masterBlock.SwiftConditions.Add(GlobalVariable.MainRadioID.ElConNotEqual(0));
                    // CAI, port and function must match the echo in the radio received-data
                    // handler, which repeats the same values; port 0x1008 is also used for both
                    // LAN sends.
                    masterBlock.SwiftFuns.Add(new SwiftElFuncSendTxBufToRadio
                    {
                        CAI = 0x0D,
                        RadioID = (uint) m_radioId,
                        Port = 0x1008,
                        Function = SwiftElFuncSendTxBufToRadio.DataFunction.SingleData
                    });
                }

                if (m_testLan)
                {
                    masterBlock.SwiftFuns.Add(new SwiftElFuncSendTxBufToNetwork
                    {
                        IP = m_ip,
                        Port = 0x1008,
                        Protocol = SwiftElFuncSendToNetwork.TDataProtocol.RawData
                    });
                }

                if (m_test232)
                {
                    // RS232 starts with a pin pulse rather than data: RTS is set now, and
                    // post232PinsMessage clears it after a delay of 300.
                    masterBlock.SwiftFuns.Add(new SwiftElFuncSetRtsPin{Control = SwiftElFuncSetRtsPin.TRtsPinControl.SetOutput});
                    masterBlock.SwiftFuns.Add(post232PinsMessage.ElFunStart(300));
                }

                if (m_test485)
                {
                    masterBlock.SwiftFuns.Add(new SwiftElFuncSendSerialData {PortId = SwiftElFuncSendSerialData.SerialPortId.RS485});
                }

                cfg.SwiftHandlersPool.Add(masterBlock);

                // Retry loop that runs only while masterBlock has not executed. It executes
                // masterBlock and, if that still did not run, restarts itself after a delay of
                // 1000.
                var waitRadio = new SwiftElHandler
                {
                    Name = CreateStrongName(@"waitRadio"),
                    SwiftConditions = { masterBlock.ElConNotExecuted()}
                };
                waitRadio.SwiftFuns.Add(masterBlock.ElFunExecute(PrerequisiteToContinue.HandlerHasNotExecuted));
                waitRadio.SwiftFuns.Add(waitRadio.ElFunStart(1000));
                cfg.SwiftHandlersPool.Add(waitRadio);
                // The configuration's start handlers launch the retry loop after a delay of 10000,
                // so the first attempt is delayed after start.
                cfg.SwiftStartHandlers.Add(waitRadio.ElFunStart(10000));
            }
            #endregion

            if (m_testRadio)
            {
                // Shows RADIO OK, right-aligned in region 1, once UserVariable1 exceeds 500, e.g.
                // on the 501st radio message.
                var radioCount = new SwiftElHandler
                {
                    Name = CreateStrongName(@"radioCount"),
                    SwiftConditions =
                    {
                        GlobalRWVariable.UserVariable1.ElConGreater(count)
                    },
                    SwiftFuns =
                    {
                        @"RADIO OK".ElFunDisplay(TDisplayTextRegion.Region1, 0,
                            SwiftElFuncStringToTxDataBuf.TTextAlignment.Right)
                    }
                };
                cfg.SwiftHandlersPool.Add(radioCount);
                
                // For radio data: counts and shows the message, tests the limit with prereq, and
                // checks for TEST. If DATA CORRUPTED is shown, its HandlerHasNotExecuted
                // prerequisite ends the list before the echo. Otherwise TEST is sent back to
                // RadioId with the master's settings.
                cfg.SwiftReceivedDataHandlers.Add(new SwiftElHandler
                {
                    SwiftConditions =
                    {
                        new SwiftElConditionLogicalDataSource {Source = DataTransport.Radio},
                    },
                    SwiftFuns =
                    {
                        GlobalRWVariable.UserVariable1.ElFunInc(),
                        GlobalRWVariable.UserVariable1.ElFunDisplay(TDisplayTextRegion.Region1, 0, "RADIO: %d"),
                        radioCount.ElFunExecute(prereq),
                        commonCheckString.ElFunExecute(PrerequisiteToContinue.Any),
                        commonCheckErrors.ElFunExecute(PrerequisiteToContinue.HandlerHasNotExecuted),
                        new SwiftElFuncAllocAndCopyStringToTxDataBuf{Data = c_data},
                        new SwiftElFuncSendTxBufToRadio
                        {
                            CAI = 0x0D,
                            RadioID = (uint) m_radioId,
                            Port = 0x1008,
                            Function = SwiftElFuncSendTxBufToRadio.DataFunction.SingleData
                        }
                    }
                });
            }

            if (m_testLan)
            {
                // LAN echo, started after a delay of 600 from each LAN message instead of being
                // sent inline; it refills the transmit buffer with TEST itself.
                var postMessage = new SwiftElHandler
                {
                    Name = CreateStrongName(@"postMessage"),
                    SwiftFuns =
                    {
                        new SwiftElFuncAllocAndCopyStringToTxDataBuf{Data = c_data},
                        new SwiftElFuncSendTxBufToNetwork
                        {
                            IP = m_ip,
                            Port = 0x1008,
                            Protocol = SwiftElFuncSendToNetwork.TDataProtocol.RawData
                        }
                    }
                };
                cfg.SwiftHandlersPool.Add(postMessage);

                // Shows LAN OK in region 2 once UserVariable2 passes 500.
                var lanCount = new SwiftElHandler
                {
                    Name = CreateStrongName(@"lanCount"),
                    SwiftConditions =
                    {
                        GlobalRWVariable.UserVariable2.ElConGreater(count)
                    },
                    SwiftFuns =
                    {
                        @"LAN OK".ElFunDisplay(TDisplayTextRegion.Region2, 0,
                            SwiftElFuncStringToTxDataBuf.TTextAlignment.Right)
                    }
                };
                cfg.SwiftHandlersPool.Add(lanCount);

                // For LAN data: same count, limit, payload and corruption sequence as radio, using
                // UserVariable2 and region 2, then schedules postMessage.
                cfg.SwiftReceivedDataHandlers.Add(new SwiftElHandler
                {
                    SwiftConditions =
                    {
                        new SwiftElConditionLogicalDataSource {Source = DataTransport.Lan},
                    },
                    SwiftFuns =
                    {
                        GlobalRWVariable.UserVariable2.ElFunInc(),
                        GlobalRWVariable.UserVariable2.ElFunDisplay(TDisplayTextRegion.Region2, 0, "Lan: %d"),
                        lanCount.ElFunExecute(prereq),
                        commonCheckString.ElFunExecute(PrerequisiteToContinue.Any),
                        commonCheckErrors.ElFunExecute(PrerequisiteToContinue.HandlerHasNotExecuted),
                        postMessage.ElFunStart(600)
                    }
                });
            }

            if (m_test232)
            {
                // Shows RS232 OK in region 3 once UserVariable3 passes 500; on the master that
                // variable is also advanced by CTS pin events, so both feed this limit.
                var serial232Count = new SwiftElHandler
                {
                    Name = CreateStrongName(@"serial232Count"),
                    SwiftConditions =
                    {
                        GlobalRWVariable.UserVariable3.ElConGreater(count)
                    },
                    SwiftFuns =
                    {
                        @"RS232 OK".ElFunDisplay(TDisplayTextRegion.Region3, 0,
                            SwiftElFuncStringToTxDataBuf.TTextAlignment.Right)
                    }
                };
                cfg.SwiftHandlersPool.Add(serial232Count);

                // For RS232 data: count, limit and payload checks as on the other links, then TEST
                // is echoed inline over RS232.
                cfg.SwiftReceivedDataHandlers.Add(new SwiftElHandler
                {
                    SwiftConditions =
                    {
                        new SwiftElConditionLogicalDataSource {Source = DataTransport.RS232}
                    },
                    SwiftFuns =
                    {
                        GlobalRWVariable.UserVariable3.ElFunInc(),
                        GlobalRWVariable.UserVariable3.ElFunDisplay(TDisplayTextRegion.Region3, 0, "RS232: %d"),
                        serial232Count.ElFunExecute(prereq),
                        commonCheckString.ElFunExecute(PrerequisiteToContinue.Any),
                        commonCheckErrors.ElFunExecute(PrerequisiteToContinue.HandlerHasNotExecuted),
                        new SwiftElFuncAllocAndCopyStringToTxDataBuf{Data = c_data},
                        new SwiftElFuncSendSerialData
                        {
                            PortId = SwiftElFuncSendSerialData.SerialPortId.RS232
                        }
                    }
                });

                if (m_master)
                {
                    // Master only. Once UserVariable3 exceeds 250, executing this handler sends
                    // TEST over RS232, and its HandlerHasNotExecuted prerequisite skips the pin
                    // pulse that would follow. Example: the 251st CTS turn-off makes the count 251
                    // and switches from pins to data.
                    var serial232PinsCount = new SwiftElHandler
                    {
                        Name = CreateStrongName(@"serial232PinsCount"),
                        SwiftConditions = { GlobalRWVariable.UserVariable3.ElConGreater((ushort)(count / 2)) },
                        SwiftFuns =
                        {
                            new SwiftElFuncAllocAndCopyStringToTxDataBuf{Data = c_data},
                            new SwiftElFuncSendSerialData
                            {
                                PortId = SwiftElFuncSendSerialData.SerialPortId.RS232
                            }
                        }
                    };
                    cfg.SwiftHandlersPool.Add(serial232PinsCount);

                    // Master pin loop: each CTS turn-off is counted and shown in region 3, then
                    // either hands over to data or raises RTS and clears it after a delay of 500
                    // through post232PinsMessage.
                    cfg.SwiftPinsHandlers.Add(new SwiftElHandler
                    {
                        SwiftConditions =
                        {
                            new SwiftElConditionCtsPin
                            {
                                Condition = SwiftElConditionCtsPin.CtsPinConditions.TurnOffCondition
                            }
                        },
                        SwiftFuns =
                        {
                            GlobalRWVariable.UserVariable3.ElFunInc(),
                            GlobalRWVariable.UserVariable3.ElFunDisplay(TDisplayTextRegion.Region3, 0, "RS232Pins: %d"),
                            serial232PinsCount.ElFunExecute(PrerequisiteToContinue.HandlerHasNotExecuted),
                            new SwiftElFuncSetRtsPin{Control = SwiftElFuncSetRtsPin.TRtsPinControl.SetOutput},
                            post232PinsMessage.ElFunStart(500)
                        }
                    });
                }
                else
                {
                    // The other side mirrors the master's pins so its RTS follows CTS. CTS turning
                    // on is counted, shown, and raises RTS.
                    cfg.SwiftPinsHandlers.Add(new SwiftElHandler
                    {
                        SwiftConditions =
                        {
                            new SwiftElConditionCtsPin
                            {
                                Condition = SwiftElConditionCtsPin.CtsPinConditions.TurnOnCondition
                            }
                        },
                        SwiftFuns =
                        {
                            GlobalRWVariable.UserVariable3.ElFunInc(),
                            GlobalRWVariable.UserVariable3.ElFunDisplay(TDisplayTextRegion.Region3, 0, "RS232Pins: %d"),
                            new SwiftElFuncSetRtsPin{Control = SwiftElFuncSetRtsPin.TRtsPinControl.SetOutput}
                        }
                    });

                    // CTS turning off clears RTS on the non-master side, which completes one
                    // mirrored pulse.
                    cfg.SwiftPinsHandlers.Add(new SwiftElHandler
                    {
                        SwiftConditions =
                        {
                            new SwiftElConditionCtsPin
                            {
                                Condition = SwiftElConditionCtsPin.CtsPinConditions.TurnOffCondition
                            }
                        },
                        SwiftFuns =
                        {
                            new SwiftElFuncSetRtsPin{Control = SwiftElFuncSetRtsPin.TRtsPinControl.ClearOutput}
                        }
                    });
                }
            }

            if (m_test485)
            {
                // RS485 echo, started after a delay of 300 from each RS485 message; it refills the
                // transmit buffer with TEST before sending.
                var post485Message = new SwiftElHandler
                {
                    Name = CreateStrongName(@"post485Message"),
                    SwiftFuns =
                    {
                        new SwiftElFuncAllocAndCopyStringToTxDataBuf{Data = c_data},
                        new SwiftElFuncSendSerialData
                        {
                            PortId = SwiftElFuncSendSerialData.SerialPortId.RS485
                        }
                    }
                };
                cfg.SwiftHandlersPool.Add(post485Message);

                // Shows RS485 OK in region 4 once UserVariable4 passes 500.
                var serial485Count = new SwiftElHandler
                {
                    Name = CreateStrongName(@"serial485Count"),
                    SwiftConditions =
                    {
                        GlobalRWVariable.UserVariable4.ElConGreater(count)
                    },
                    SwiftFuns =
                    {
                        @"RS485 OK".ElFunDisplay(TDisplayTextRegion.Region4, 0,
                            SwiftElFuncStringToTxDataBuf.TTextAlignment.Right)
                    }
                };
                cfg.SwiftHandlersPool.Add(serial485Count);

                // For RS485 data: count, limit and payload checks using UserVariable4 and region
                // 4, then schedules post485Message.
                cfg.SwiftReceivedDataHandlers.Add(new SwiftElHandler
                {
                    SwiftConditions =
                    {
                        new SwiftElConditionLogicalDataSource {Source = DataTransport.RS485}
                    },
                    SwiftFuns =
                    {
                        GlobalRWVariable.UserVariable4.ElFunInc(),
                        GlobalRWVariable.UserVariable4.ElFunDisplay(TDisplayTextRegion.Region4, 0, "RS485: %d"),
                        serial485Count.ElFunExecute(prereq),
                        commonCheckString.ElFunExecute(PrerequisiteToContinue.Any),
                        commonCheckErrors.ElFunExecute(PrerequisiteToContinue.HandlerHasNotExecuted),
                        post485Message.ElFunStart(300)
                    }
                });
            }

            // Added whatever the test flags are, after any LAN test handler, so LAN data is passed
            // to the network protocol parser even when TestLan is off.
            cfg.SwiftReceivedDataHandlers.Add(new SwiftElHandler
            {
                SwiftConditions =
                        {
                            new SwiftElConditionLogicalDataSource{Source = DataTransport.Lan},
                        },
                SwiftFuns = { new SwiftElFuncRouteRxDataToSwiftNetworkProtocolParser() }
            });

            return cfg;
        }
    }
}
