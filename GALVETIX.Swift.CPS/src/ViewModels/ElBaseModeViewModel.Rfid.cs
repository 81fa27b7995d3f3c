/*
 * Builds a rule configuration out of handlers: one start action, named handlers in a pool that
 * other handlers call by name, an async timer handler, two speed-dependent report settings,
 * pin-event handlers and one entry point for received data. Serial packets of at least 26 bytes
 * supply a 4-hex-char value that is stored in a list kept in the user data buffer. That list is
 * read in 4-character slots up to offset 256 and filled with zeros when the EvtPtt input turns
 * off. The same pin event starts async task 0 for 32 seconds, and when it times out the nonzero
 * list entries are sent over radio with a count. Radio packets are decoded into a command byte and
 * answered with an ack, reply or error frame, and all these paths share UserVariable1,
 * UserVariable2 and the buffer offsets, so each handler relies on values left by the steps run
 * before it.
 */
using System;
using System.CodeDom;
using System.Linq;
using System.Windows;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Configurations;
using GALVETIX.Swift.CPS.Rules;
using GALVETIX.Swift.CPS.UIModels;
using GALVETIX.Swift.EL.Enums;
using GlobalVariable = GALVETIX.Swift.EL.Enums.GlobalVariable;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Settings;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Functions.ArithmeticFunctions;
using GALVETIX.Swift.EL.Functions.DataArrayFunctions;
using GALVETIX.Swift.EL.Functions.PackDataFunctions;
using GALVETIX.Swift.EL.Functions.PackDataFunctions.PackDataArrayFunctions;
using GALVETIX.Swift.EL.Functions.SendDataFunctions;
using GALVETIX.Swift.EL.Functions.TreceEventFunctions;
using GALVETIX.Swift.EL.Objects.ElContainers;
using Microsoft.Win32;
using System.ServiceModel.Security.Tokens;
using GALVETIX.Swift.DeviceConnectors;
using GALVETIX.Swift.MessageBox;
using GALVETIX.Swift.EL.Conditions;
using GALVETIX.Swift.EL.Conditions.LogicalConditions;
using GALVETIX.Swift.EL.Conditions.PinsConditions;
using GALVETIX.Swift.EL.Conditions.TaskTimersConditions;
using GALVETIX.Swift.EL.Enums.SwiftEvents;
using GALVETIX.Swift.EL.Functions.Mototrbo;


namespace GALVETIX.Swift.CPS.ViewModels
{
    public partial class ElBaseModeViewModel : BusinessEntityBase
    {
        
         /// <summary>
         /// Appends handlers to the lists of MyConfig2 and, apart from its first start handler,
         /// changes nothing already there; calling it twice on the same configuration adds every
         /// pooled handler name a second time.
         /// </summary>
         public void RFIDInvoke(SwiftElConfiguration MyConfig2)
        {
            #region Start
            // Any() guards the empty case, and FirstOrDefault then takes only the first start
            // handler, so any later start handlers get none of these functions.
            if (MyConfig2.SwiftStartHandlers.Any())
            {
                // The as cast gives null when the first entry is not a SwiftElHandler, and the
                // null check then skips the start setup without throwing.
                SwiftElHandler MyStartHandler = MyConfig2.SwiftStartHandlers.FirstOrDefault() as SwiftElHandler;
                if (MyStartHandler != null)
                {
                    // Shows the fixed text in display region 6 with TimedDisplay 10 when the start
                    // handler runs.
                    MyStartHandler.SwiftFuns.Add(new SwiftElFuncPrintText(){DisplayRegion = TDisplayTextRegion.Region6, TimedDisplay = 10, Text = "RalreNex RFID"});
                    // Clears SwchSpkLoud at start, which is the same cleared state that the
                    // TaskTimeout handler leaves it in after SwPttDwn toggles it.
                    SwiftElFuncSetOutputPin myFunc = new SwiftElFuncSetOutputPin{Control = SwiftElFuncSetOutputPin.TOutputPinControl.ClearOutputPins};
                    myFunc.Pins.Add(SwiftOutputPins.SwchSpkLoud);
                    MyStartHandler.SwiftFuns.Add(myFunc);
                }
            }
            #endregion

            #region FindFreeElement

            // Has no functions, so its outcome rests only on its three conditions: ReadElement
            // reports HandlerHasExecuted, FreeElement reports HandlerHasNotExecuted, and the
            // element just read into UserVariable1 differs from the incoming value in
            // UserVariable2. SerialDataRcvd calls it right after resetting UserDataBufOffset to 0,
            // so the search starts at the first slot. At a slot already holding the same nonzero
            // value, the third condition fails and FreeElement's zero check fails too, so nothing
            // is written there.
            MyConfig2.SwiftHandlersPool.Add(new SwiftElHandler()
            {
                Name = "FindFreeElement",
                SwiftConditions = { new SwiftElConditionResultOfTheHandler { Result = HandlerResult.HandlerHasExecuted, HandlerName="ReadElement" },
                    new SwiftElConditionResultOfTheHandler { Result = HandlerResult.HandlerHasNotExecuted, HandlerName="FreeElement" },
                    new SwiftElConditionLogicalGVar(){ Operation = SwiftElConditionBaseLogical.SwiftLogicalConditionID.NotEqual, FirstOperand = GlobalVariable.TGlobalVariable.UserVariable1, SecondOperand = GlobalVariable.TGlobalVariable.UserVariable2 }    
                }
            });


            #endregion

            #region ReadElement

            // Reads the next 4-hex-char element of the user data stream into UserVariable1;
            // FreeElement, FindFreeElement and AddToReport all check this handler's result and the
            // value it leaves in UserVariable1.
            MyConfig2.SwiftHandlersPool.Add(new SwiftElHandler()
            {
                Name = "ReadElement",
                SwiftConditions = { new SwiftElConditionLogical()
                    {
                        // The bound is inclusive: with UserDataBufOffset at 256 the read still
                        // runs, and at 257 or more it does not, which limits both the serial
                        // search and the timer report to the region that ClearList zeroes.
                        Operation = SwiftElConditionBaseLogical.SwiftLogicalConditionID.LessOrEqual, FirstOperand = GlobalVariable.TGlobalVariable.UserDataBufOffset, SecondOperand = 256
                    }
                },
                SwiftFuns = { new SwiftElFuncValueFromUserDataStream() { Algorithm = TPackAlgorithm.Hex_4Char, Variable = GlobalVariable.TGlobalVariable.UserVariable1 }}
            });

            #endregion

            #region FreeElement

            // Dec by 4 equals the width of one Hex_4Char element, so when the read in ReadElement
            // has moved the offset past the zero it found, the write goes back over that same slot
            // instead of the next one.
            MyConfig2.SwiftHandlersPool.Add(new SwiftElHandler()
            {
                Name = "FreeElement",
                SwiftConditions = { new SwiftElConditionLogical()
                    {
                        // Matches an empty slot, meaning an element equal to zero. gVariable24 is
                        // stepped back 4 to that slot, and the tag in gVariable5 is written there.
                        Operation = SwiftElConditionBaseLogical.SwiftLogicalConditionID.Equal, FirstOperand = GlobalVariable.TGlobalVariable.UserVariable1, SecondOperand = 0x00
                    }
                },
                SwiftFuns ={ new SwiftElFuncArithmeticWConst() { Action = SwiftElFuncArithmeticWConst.TArithmeticWConst.Dec, Variable = GlobalVariable.TGlobalRWVariable.UserDataBufOffset, Param = 4 },
                    new SwiftElFuncVariableToUserDataStream(){Algorithm = TPackAlgorithm.Hex_4Char, Variable = GlobalVariable.TGlobalVariable.UserVariable2}
                    }
            });
            #endregion

            #region AddToReport
            // Runs only after a successful ReadElement and skips zero slots, so empty entries stay
            // out of the radio report. Each kept entry increments UserVariable2, which TaskTimeout
            // resets to 0 beforehand and later writes into the header as the entry count. Example:
            // a read of 0000 adds nothing and leaves the count unchanged, while a read of 1A2B
            // appends those four characters and raises UserVariable2 from 0 to 1.
            MyConfig2.SwiftHandlersPool.Add(new SwiftElHandler()
            {
                Name = "AddToReport",
                SwiftConditions = { new SwiftElConditionResultOfTheHandler { Result = HandlerResult.HandlerHasExecuted, HandlerName="ReadElement"},
                    new SwiftElConditionLogical(){ Operation = SwiftElConditionBaseLogical.SwiftLogicalConditionID.NotEqual, FirstOperand = GlobalVariable.TGlobalVariable.UserVariable1, SecondOperand = 0 }    
                },
                SwiftFuns ={ new SwiftElFuncUnaryArithmetic() { Variable = GlobalVariable.TGlobalRWVariable.UserVariable2, Action = SwiftElFuncUnaryArithmetic.TUnaryArithmetic.Inc },
                    new SwiftElFuncVariableToTxDataStream(){Algorithm = TPackAlgorithm.Hex_4Char, Variable = GlobalVariable.TGlobalVariable.UserVariable1}
                    }
            });
            #endregion

            #region ClearList

            // Writes 0 as four hex characters at the current stream position; SwPttDwn resets
            // UserDataBufOffset to 0 before calling it, so zeroing starts at the first slot of the
            // list.
            MyConfig2.SwiftHandlersPool.Add(new SwiftElHandler()
            {
                Name = "ClearList",
                SwiftConditions = { new SwiftElConditionLogical()
                    {
                        // 0x0100 is the same 256 limit that ReadElement uses, written in hex;
                        // changing one without the other would leave slots that are read but never
                        // cleared, or cleared but never read.
                        Operation = SwiftElConditionBaseLogical.SwiftLogicalConditionID.LessOrEqual, FirstOperand = GlobalVariable.TGlobalVariable.UserDataBufOffset, SecondOperand = 0x0100
                    }
                },
                SwiftFuns = { new SwiftElFuncValueToUserDataStream() { Algorithm = TPackAlgorithm.Hex_4Char, Value = 0 }}
            });

            #endregion

            #region SerialDataRcvd

            // Matches only serial-port data of at least 26 bytes, so the four hex characters read
            // at offset 22 stay inside the packet: 22 + 4 = 26. The value goes to UserVariable2,
            // the offset reset makes the list search start at slot 0, and FindFreeElement then
            // searches against that value.
            MyConfig2.SwiftHandlersPool.Add(new SwiftElHandler()
            {
                Name = "SerialDataRcvd",
                SwiftConditions = {
                    new SwiftElConditionLogicalDataSource(){ Operation = SwiftElConditionBaseLogical.SwiftLogicalConditionID.Equal, Source = DataTransport.SerialPort },
                    new SwiftElConditionLogical()
                    {
                        Operation = SwiftElConditionBaseLogical.SwiftLogicalConditionID.GreaterOrEqual, FirstOperand = GlobalVariable.TGlobalVariable.RxReceivedDataLength, SecondOperand = 26
                    }
                },
                SwiftFuns ={  new SwiftElFuncValueFromRxData(){Algorithm = TPackAlgorithm.Hex_4Char, Variable = GlobalVariable.TGlobalVariable.UserVariable2, BufOffset = 22},
                    new SwiftElFuncUnaryArithmetic() { Variable = GlobalVariable.TGlobalRWVariable.UserDataBufOffset, Action = SwiftElFuncUnaryArithmetic.TUnaryArithmetic.Reset },
                    new SwiftElFuncExecuteHandlerFromPool(){HandlerName = "FindFreeElement", ContinueIf = SwiftElFuncExecuteHandlerFromPool.PrerequisiteToContinue.HandlerHasNotExecuted }
                    }
            });

            #endregion

            #region RadioDataRcvd

            // Matches radio data longer than 3 bytes. It reads the value at rx offset 2 into
            // UserVariable1, then builds the reply header in a fresh max-length tx buffer as 1, 0
            // and that value. The 0 at offset 1 is what SendErr sends, unless SendAck or SendReply
            // overwrite it with 1 or 2. UserVariable1 is then reloaded from rx offset 0 so
            // ProcessRequests can test the first byte; the header has to be written before this
            // reload, because the reload overwrites the echoed value.
            MyConfig2.SwiftHandlersPool.Add(new SwiftElHandler()
            {
                Name = "RadioDataRcvd",
                SwiftConditions = {
                    new SwiftElConditionLogicalDataSource(){ Operation = SwiftElConditionBaseLogical.SwiftLogicalConditionID.Equal, Source = DataTransport.Radio },
                    new SwiftElConditionLogical()
                    {
                        Operation = SwiftElConditionBaseLogical.SwiftLogicalConditionID.Greater, FirstOperand = GlobalVariable.TGlobalVariable.RxReceivedDataLength, SecondOperand = 3
                    }
                },
                SwiftFuns ={  new SwiftElFuncValueFromRxData(){Algorithm = TPackAlgorithm.Uintvar, Variable = GlobalVariable.TGlobalVariable.UserVariable1, BufOffset = 2},
                    new SwiftElFuncAllocDataBufMaxLen(),
                    new SwiftElFuncValueToTxDataStream(){Algorithm = TPackAlgorithm.Uintvar, Value = 1},
                    new SwiftElFuncValueToTxDataStream(){Algorithm = TPackAlgorithm.Uintvar, Value = 0},
                    new SwiftElFuncVariableToTxDataStream(){Algorithm = TPackAlgorithm.Uintvar, Variable = GlobalVariable.TGlobalVariable.UserVariable1},
                    new SwiftElFuncValueFromRxData(){Algorithm = TPackAlgorithm.Uintvar, Variable = GlobalVariable.TGlobalVariable.UserVariable1, BufOffset = 0},
                    new SwiftElFuncExecuteHandlerFromPool(){HandlerName = "ProcessRequests", ContinueIf = SwiftElFuncExecuteHandlerFromPool.PrerequisiteToContinue.HandlerHasExecuted },
                    new SwiftElFuncExecuteHandlerFromPool(){HandlerName = "SendErr", ContinueIf = SwiftElFuncExecuteHandlerFromPool.PrerequisiteToContinue.HandlerHasExecuted },
                    }
            });

            #endregion

            #region ProcessRequests

            // Byte 0 must equal 1. Byte 1 then selects the command: 2 is CmdSetPin, 1 is
            // CmdPinsReq, 3 is CmdPlay1 and 4 is CmdPlay2. The value 0 is written to the tx stream
            // before SendErr runs.
            MyConfig2.SwiftHandlersPool.Add(new SwiftElHandler()
            {
                Name = "ProcessRequests",
                SwiftConditions = { new SwiftElConditionLogical()
                    {
                        // UserVariable1 holds byte 0 here, and the first function replaces it with
                        // byte 1, which the Cmd handlers then compare; so the value 1 means
                        // something different in this check than in CmdPinsReq.
                        Operation = SwiftElConditionBaseLogical.SwiftLogicalConditionID.Equal, FirstOperand = GlobalVariable.TGlobalVariable.UserVariable1, SecondOperand = 1
                    }
                },
                SwiftFuns ={  new SwiftElFuncValueFromRxData(){Algorithm = TPackAlgorithm.Uintvar, Variable = GlobalVariable.TGlobalVariable.UserVariable1, BufOffset = 1},
                    new SwiftElFuncExecuteHandlerFromPool(){HandlerName = "CmdSetPin", ContinueIf = SwiftElFuncExecuteHandlerFromPool.PrerequisiteToContinue.HandlerHasExecuted },
                    new SwiftElFuncExecuteHandlerFromPool(){HandlerName = "CmdPinsReq", ContinueIf = SwiftElFuncExecuteHandlerFromPool.PrerequisiteToContinue.HandlerHasExecuted },
                    new SwiftElFuncExecuteHandlerFromPool(){HandlerName = "CmdPlay1", ContinueIf = SwiftElFuncExecuteHandlerFromPool.PrerequisiteToContinue.HandlerHasExecuted },
                    new SwiftElFuncExecuteHandlerFromPool(){HandlerName = "CmdPlay2", ContinueIf = SwiftElFuncExecuteHandlerFromPool.PrerequisiteToContinue.HandlerHasExecuted },
                    new SwiftElFuncValueToTxDataStream(){Algorithm = TPackAlgorithm.Uintvar, Value = 0},
                    new SwiftElFuncExecuteHandlerFromPool(){HandlerName = "SendErr", ContinueIf = SwiftElFuncExecuteHandlerFromPool.PrerequisiteToContinue.HandlerHasExecuted }
                    }
            });

            #endregion

            #region SendReply

            // Overwrites offset 1 of the header built in RadioDataRcvd with status 2 and puts
            // UserVariable4 as four hex characters at offsets 3 to 6. The resize to 7 therefore
            // keeps the three header positions plus those characters and drops anything after
            // them.
            MyConfig2.SwiftHandlersPool.Add(new SwiftElHandler()
            {
                Name = "SendReply",
                SwiftFuns = {new SwiftElFuncValueToTxData(){ Algorithm = TPackAlgorithm.Uintvar, Value = 2, BufOffset = 1},
                    new SwiftElFuncVariableToTxData(){ Algorithm = TPackAlgorithm.Hex_4Char, Variable = GlobalVariable.TGlobalVariable.UserVariable4, BufOffset = 3},
                    new SwiftElFuncResizeDataBuf() { NewDataLenght = new SwiftElParam(){ ParamValue=7}},
                    new SwiftElFuncSendTxBufToRadioServer()
                }
            });

            #endregion

            #region SendAck

            // Sets status 1 at offset 1 and trims the buffer to the three header positions before
            // sending, so no tx data written after the header goes out.
            MyConfig2.SwiftHandlersPool.Add(new SwiftElHandler()
            {
                Name = "SendAck",
                SwiftFuns = {new SwiftElFuncValueToTxData(){ Algorithm = TPackAlgorithm.Uintvar, Value = 1, BufOffset = 1},
                    new SwiftElFuncResizeDataBuf() { NewDataLenght = new SwiftElParam(){ ParamValue=3}},
                    new SwiftElFuncSendTxBufToRadioServer()
                }
            });

            #endregion

            #region SendErr

            // Only trims and sends; it writes no status, so offset 1 keeps the 0 written in
            // RadioDataRcvd unless an earlier SendAck or SendReply for the same packet changed it.
            MyConfig2.SwiftHandlersPool.Add(new SwiftElHandler()
            {
                Name = "SendErr",
                SwiftFuns = {
                    new SwiftElFuncResizeDataBuf() { NewDataLenght = new SwiftElParam(){ ParamValue=3}},
                    new SwiftElFuncSendTxBufToRadioServer()
                }
            });

            #endregion

            #region CmdSetPin

            // Built outside the initializer because Pins is filled with Add; this same instance is
            // then placed in the CmdSetPin function list.
            SwiftElFuncSetOutputPin mSwiftElFuncSetOutputPin = new SwiftElFuncSetOutputPin { Control = SwiftElFuncSetOutputPin.TOutputPinControl.SetOutputPins };
            mSwiftElFuncSetOutputPin.Pins.Add(SwiftOutputPins.SwchSpkLoud);

            // Command 2 sets SwchSpkLoud and then acknowledges; the pin stays set until SwPttDwn
            // toggles it or TaskTimeout clears it.
            MyConfig2.SwiftHandlersPool.Add(new SwiftElHandler()
            {
                Name = "CmdSetPin",
                SwiftConditions = { new SwiftElConditionLogical()
                    {
                        Operation = SwiftElConditionBaseLogical.SwiftLogicalConditionID.Equal, FirstOperand = GlobalVariable.TGlobalVariable.UserVariable1, SecondOperand = 2
                    }
                },
                SwiftFuns = { mSwiftElFuncSetOutputPin,
                    new SwiftElFuncExecuteHandlerFromPool(){HandlerName = "SendAck", ContinueIf = SwiftElFuncExecuteHandlerFromPool.PrerequisiteToContinue.Any}
                }
            });


            #endregion

            #region CmdPinsReq

            // Command 1 copies CurInputPinsFlags into UserVariable4 before SendReply, which sends
            // that variable as four hex characters; the InputPin trace event is saved only after
            // the reply has gone out.
            MyConfig2.SwiftHandlersPool.Add(new SwiftElHandler()
            {
                Name = "CmdPinsReq",
                SwiftConditions = { new SwiftElConditionLogical()
                    {
                        Operation = SwiftElConditionBaseLogical.SwiftLogicalConditionID.Equal, FirstOperand = GlobalVariable.TGlobalVariable.UserVariable1, SecondOperand = 1
                    }
                },
                SwiftFuns = { 
                    new SwiftElFuncArithmeticWVariable() { Variable = GlobalVariable.TGlobalRWVariable.UserVariable4, Action = SwiftElFuncArithmeticWVariable.TArithmeticWVariable.Set, Param = GlobalVariable.TGlobalVariable.CurInputPinsFlags},
                    new SwiftElFuncExecuteHandlerFromPool(){HandlerName = "SendReply", ContinueIf = SwiftElFuncExecuteHandlerFromPool.PrerequisiteToContinue.Any},
                    new SwiftElFuncTraceEvent(){Control = TControl.SaveToMemory, Event = TEvent.InputPin}

                }
            });

            #endregion

            #region CmdPlay1

            // Command 3 starts PowerUpBeep with whatever tone volume offset is in effect, unlike
            // CmdPlay2, and then acknowledges.
            MyConfig2.SwiftHandlersPool.Add(new SwiftElHandler()
            {
                Name = "CmdPlay1",
                SwiftConditions = { new SwiftElConditionLogical()
                    {
                        Operation = SwiftElConditionBaseLogical.SwiftLogicalConditionID.Equal, FirstOperand = GlobalVariable.TGlobalVariable.UserVariable1, SecondOperand = 3
                    }
                },
                SwiftFuns = { new SwiftElFuncSendTone(){Tone = ToneIdentifiers.PowerUpBeep, ToneControl = ToneControls.Start},
                     new SwiftElFuncExecuteHandlerFromPool(){HandlerName = "SendAck", ContinueIf = SwiftElFuncExecuteHandlerFromPool.PrerequisiteToContinue.Any}
                }
            });

            #endregion

            #region CmdPlay2

            // Command 4 sets the tone volume offset to 0 before starting the same tone, so its
            // volume does not depend on an offset set earlier; it then acknowledges.
            MyConfig2.SwiftHandlersPool.Add(new SwiftElHandler()
            {
                Name = "CmdPlay2",
                SwiftConditions = { new SwiftElConditionLogical()
                    {
                        Operation = SwiftElConditionBaseLogical.SwiftLogicalConditionID.Equal, FirstOperand = GlobalVariable.TGlobalVariable.UserVariable1, SecondOperand = 4
                    }
                },
                SwiftFuns = { new SwiftElFuncSetToneVolumeOffset(){Offset = 0},
                    new SwiftElFuncSendTone(){Tone = ToneIdentifiers.PowerUpBeep, ToneControl = ToneControls.Start},
                     new SwiftElFuncExecuteHandlerFromPool(){HandlerName = "SendAck", ContinueIf = SwiftElFuncExecuteHandlerFromPool.PrerequisiteToContinue.Any}
                }
            });

            #endregion

            #region TaskTimeout

            // Timer 0 is the task that SwPttDwn starts with a 32-second timeout, so this condition
            // ties the report below to that pin event.
            SwiftElConditionAsyncTasksTimeOut oSwiftElConditionAsyncTasksTimeOut = new SwiftElConditionAsyncTasksTimeOut();
            oSwiftElConditionAsyncTasksTimeOut.Timers.Add(0);

            // Clears SwchSpkLoud after the report is sent, which returns the output to cleared
            // after the toggle in SwPttDwn.
            SwiftElFuncSetOutputPin oSwiftElFuncSetOutputPin = new SwiftElFuncSetOutputPin { Control = SwiftElFuncSetOutputPin.TOutputPinControl.ClearOutputPins };
            oSwiftElFuncSetOutputPin.Pins.Add(SwiftOutputPins.SwchSpkLoud);

            // NewDataLenght takes its value from TxBufOffset rather than a constant, so the buffer
            // length is the write position reached when the resize runs; it has to come after
            // AddToReport to include every appended entry.
            SwiftElFuncResizeDataBuf oSwiftElFuncResizeDataBuf = new SwiftElFuncResizeDataBuf();
            oSwiftElFuncResizeDataBuf.NewDataLenght = new SwiftElParam() { Variable = GlobalVariable.TGlobalVariable.TxBufOffset };

            

            // Runs when timer 0 times out. It resets both buffer offsets, allocates a max-length
            // tx buffer, writes the header 16, 0, 0, zeroes the entry counter and calls
            // AddToReport, which appends entries after the header. The buffer is then cut to
            // TxBufOffset, the count overwrites the third header value at BufOffset 2, and the
            // frame goes to the radio server. Example: with two nonzero entries the frame holds
            // 16, 0, 2 followed by eight hex characters. Because UserVariable2 serves as the count
            // here, it no longer holds the last serial value afterwards.
            MyConfig2.SwiftAsyncTaskHandlers.Add(new SwiftElHandler { 
                SwiftConditions = {oSwiftElConditionAsyncTasksTimeOut},
                 SwiftFuns = { new SwiftElFuncUnaryArithmetic() { Variable = GlobalVariable.TGlobalRWVariable.UserDataBufOffset, Action = SwiftElFuncUnaryArithmetic.TUnaryArithmetic.Reset } ,
                    new SwiftElFuncUnaryArithmetic() { Variable = GlobalVariable.TGlobalRWVariable.TxBufOffset, Action = SwiftElFuncUnaryArithmetic.TUnaryArithmetic.Reset } ,
                    new SwiftElFuncAllocDataBufMaxLen(),
                    new SwiftElFuncValueToTxDataStream(){Algorithm = TPackAlgorithm.Uintvar, Value = 16},
                    new SwiftElFuncValueToTxDataStream(){Algorithm = TPackAlgorithm.Uintvar, Value = 0},
                    new SwiftElFuncValueToTxDataStream(){Algorithm = TPackAlgorithm.Uintvar, Value = 0},
                    new SwiftElFuncUnaryArithmetic() { Variable = GlobalVariable.TGlobalRWVariable.UserVariable2, Action = SwiftElFuncUnaryArithmetic.TUnaryArithmetic.Reset },
                    new SwiftElFuncExecuteHandlerFromPool(){HandlerName = "AddToReport", ContinueIf = SwiftElFuncExecuteHandlerFromPool.PrerequisiteToContinue.HandlerHasNotExecuted },
                    oSwiftElFuncResizeDataBuf, new SwiftElFuncVariableToTxData(){Algorithm = TPackAlgorithm.Uintvar, Variable = GlobalVariable.TGlobalVariable.UserVariable2, BufOffset = 2},
                    new SwiftElFuncSendTxBufToRadioServer() , oSwiftElFuncSetOutputPin
                }

            });

            #endregion

            #region Report
            // Speeds below 10 use the first report settings and speeds of 10 or more use the
            // second; Less and GreaterOrEqual against the same 10 make the two conditions cover
            // every speed without overlapping.
            SwiftElConditionLogical Condition1 = new SwiftElConditionLogical(){Operation = SwiftElConditionBaseLogical.SwiftLogicalConditionID.Less, FirstOperand = GlobalVariable.TGlobalVariable.Speed, SecondOperand = 10};

            // The two settings differ only in MinDirectionDeltaForAddReport, which is 360 here and
            // 46 in the faster case; every other field has the same value.
            MyConfig2.SwiftRegionHandlers.Add(new SwiftElHandler
            {
                SwiftConditions = { Condition1 }, 
                SwiftFuns = {new SwiftElSetReportParams(){ReportSetting = new ReportSettings()
                {
                    TriggerFeature = TriggerFeature.Coordinate,
                    PositionElements = PositionElements.GpsElement_2D,
                    MinDeltaPosForSave = 50,
                    MinDeltaPosForAddReport = 250,
                    IntervalForAdding = 6000,
                    MinDirectionDeltaForAddReport = 360,
                    MinDeltaPosForTransferReport = 1000,
                    ReportPeriod = 120,
                    RetransmitDelay = 10,
                    RetransmitCount = 3,
                }}}
            });

            SwiftElConditionLogical Condition2 = new SwiftElConditionLogical(){Operation = SwiftElConditionBaseLogical.SwiftLogicalConditionID.GreaterOrEqual, FirstOperand = GlobalVariable.TGlobalVariable.Speed, SecondOperand = 10};

            MyConfig2.SwiftRegionHandlers.Add(new SwiftElHandler(){
                SwiftConditions = { Condition2 }, 
                SwiftFuns = {new SwiftElSetReportParams(){ReportSetting = new ReportSettings()
                {
                    TriggerFeature = TriggerFeature.Coordinate,
                    PositionElements = PositionElements.GpsElement_2D,
                    MinDeltaPosForSave = 50,
                    MinDeltaPosForAddReport = 250,
                    IntervalForAdding = 6000,
                    MinDirectionDeltaForAddReport = 46,
                    MinDeltaPosForTransferReport = 1000,
                    ReportPeriod = 120,
                    RetransmitDelay = 10,
                    RetransmitCount = 3,
                }}}
            });

            #endregion

            #region Pins Events

            #region SwPttDwn
            // When EvtPtt turns off, this resets UserDataBufOffset so ClearList zeroes the list
            // from slot 0, then starts task 0 for 32 seconds so TaskTimeout later sends what was
            // collected in that time. The reset has to come before ClearList, otherwise zeroing
            // would start wherever the last search stopped. SwchSpkLoud is toggled here, not set.
            MyConfig2.SwiftPinsHandlers.Add(new SwiftElHandler()
            {
                SwiftConditions = {new SwiftElConditionPinsTurnOff(){ Pins = { SwiftInputPins.EvtPtt }}},
                    SwiftFuns = {
                    new SwiftElFuncUnaryArithmetic() { Variable = GlobalVariable.TGlobalRWVariable.UserDataBufOffset, Action = SwiftElFuncUnaryArithmetic.TUnaryArithmetic.Reset },
                    new SwiftElFuncExecuteHandlerFromPool(){HandlerName = "ClearList", ContinueIf = SwiftElFuncExecuteHandlerFromPool.PrerequisiteToContinue.HandlerHasNotExecuted},
                    new SwiftElFuncSetAsyncTask(){TaskId=0, SecondsTimeout = 32, AsyncTaskAction=SwiftElFuncSetAsyncTask.SwiftAsyncTaskAction.Start},
                    new SwiftElFuncSetOutputPin(){ Control= SwiftElFuncSetOutputPin.TOutputPinControl.ToggleOutputPins, Pins = { SwiftOutputPins.SwchSpkLoud }}
                }
            });
            #endregion

            #region SwCarrSensDwn
            // When EvtSquelch turns on, this plays NegativeIndicationTone and toggles SwchTx, so
            // each such event flips that output once.
            MyConfig2.SwiftPinsHandlers.Add(new SwiftElHandler()
            {
                SwiftConditions = {new SwiftElConditionPinsTurnOn(){ Pins = { SwiftInputPins.EvtSquelch }}},
                    SwiftFuns = {new SwiftElFuncSendTone(){Tone = ToneIdentifiers.NegativeIndicationTone, ToneControl = ToneControls.Start},
                     new SwiftElFuncSetOutputPin(){ Control= SwiftElFuncSetOutputPin.TOutputPinControl.ToggleOutputPins, Pins = {SwiftOutputPins.SwchTx}}
                }
            });
            #endregion

            #region SwAuxUp
            // The offset is raised to 70 just before EmergencyReceiveTone starts and set back to 0
            // right after, so later tones run with offset 0; SwchAux is then toggled.
            MyConfig2.SwiftPinsHandlers.Add(new SwiftElHandler()
            {
                SwiftConditions = {new SwiftElConditionPinsTurnOn(){ Pins = { SwiftInputPins.EvtAux }}},
                    SwiftFuns = { new SwiftElFuncSetToneVolumeOffset(){Offset = 70},
                    new SwiftElFuncSendTone(){Tone = ToneIdentifiers.EmergencyReceiveTone, ToneControl = ToneControls.Start},
                    new SwiftElFuncSetToneVolumeOffset(){Offset = 0},
                    new SwiftElFuncSetOutputPin(){ Control= SwiftElFuncSetOutputPin.TOutputPinControl.ToggleOutputPins, Pins = { SwiftOutputPins.SwchAux }}
                }
            });
            #endregion

            #region SwSerialConnDwn
            // Both directions of EvtConnectionState save the same InputPin trace event, so this
            // handler and the next differ only in whether the pin turns off or on.
            MyConfig2.SwiftPinsHandlers.Add(new SwiftElHandler()
            {
                SwiftConditions = {new SwiftElConditionPinsTurnOff() {Pins = { SwiftInputPins.EvtConnectionState }}},
                    SwiftFuns = { new SwiftElFuncTraceEvent(){Control = TControl.SaveToMemory, Event=TEvent.InputPin}}
            });
            #endregion

            #region SwSerialConnUp
            MyConfig2.SwiftPinsHandlers.Add(new SwiftElHandler()
            {
                SwiftConditions = {new SwiftElConditionPinsTurnOn() {Pins = { SwiftInputPins.EvtConnectionState }}},
                    SwiftFuns = { new SwiftElFuncTraceEvent(){Control = TControl.SaveToMemory, Event=TEvent.InputPin}}
            });
            #endregion
            #endregion

            #region Serial Data Received
            // Every received packet is offered to both pooled handlers; ContinueIf Any lets
            // RadioDataRcvd run whatever SerialDataRcvd's result was, and each filters by its own
            // DataTransport condition.
            MyConfig2.SwiftReceivedDataHandlers.Add(new SwiftElHandler()
            {
                SwiftFuns = { new SwiftElFuncExecuteHandlerFromPool(){HandlerName = "SerialDataRcvd", ContinueIf = SwiftElFuncExecuteHandlerFromPool.PrerequisiteToContinue.Any },
                    new SwiftElFuncExecuteHandlerFromPool(){HandlerName = "RadioDataRcvd", ContinueIf = SwiftElFuncExecuteHandlerFromPool.PrerequisiteToContinue.Any}
                }
            });
            #endregion
        }
    }
}
