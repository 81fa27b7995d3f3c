/*
 * Builds an event-language program for an RS485 data source by filling a SwiftElConfiguration with
 * one start handler, a pool of named handlers and one received-data handler. The received-data
 * handler calls pool handlers by name in a fixed order. Each of those looks for a two-character
 * marker in the receive buffer, reads values from the stream and then calls a sender. Each sender
 * compares the fresh value in fuelCounter with the previous value that was loaded into
 * channelStatus from a user-data slot, and when they differ it stores and traces the new value.
 * The variables fuelCounter, channelStatus and RxDataOffset are shared by all of these handlers.
 */
using GALVETIX.Swift.CPS.UIModels;
using GALVETIX.Swift.CPS.Rules;
using GALVETIX.Swift.EL.Conditions;
using GALVETIX.Swift.EL.Conditions.LogicalConditions;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Functions.ArithmeticFunctions;
using GALVETIX.Swift.EL.Functions.PackDataFunctions;
using GALVETIX.Swift.EL.Functions.PackDataFunctions.PackDataArrayFunctions;
using GALVETIX.Swift.EL.Functions.TreceEventFunctions;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.ElContainers;
using TGlobalVariable = GALVETIX.Swift.EL.Enums.GlobalVariable.TGlobalVariable;
using TGlobalRWVariable = GALVETIX.Swift.EL.Enums.GlobalVariable.TGlobalRWVariable;

namespace GALVETIX.Swift.CPS.ViewModels
{
    public partial class ElBaseModeViewModel : BusinessEntityBase

    {
        /// <summary>
        /// Appends handlers to the given configuration and returns nothing. Because every step only
        /// adds to the existing collections, calling it twice on one configuration adds each
        /// handler twice. Pool handlers are referenced by the Name strings set below, so a rename
        /// must also change every HandlerName that points at it.
        /// </summary>
        public void UseCanLog3(SwiftElConfiguration MyConfig2)
        {
            var cfg = MyConfig2;

            // Start handler with no conditions: it only sets the RS485_RX output pin low.
            var sh1 = new SwiftElHandler ();
            sh1.SwiftFuns.Add (new SwiftElFuncSetOutputPin
            {
                Control = SwiftElFuncSetOutputPin.TOutputPinControl.LOW,
                Pins = {SwiftOutputPins.RS485_RX}
            });

            cfg.SwiftStartHandlers.Add (sh1);




            // Sender for the value parsed by fuelConsumHandler. That handler first loads the last
            // stored value into channelStatus, so this not-equal condition passes only on a
            // change. For example, a stored 250 and a new 260 passes, while a stored 250 and a new
            // 250 stops here.
            var sh2 = new SwiftElHandler ();
            sh2.Name = "fuelConsumSender";

            sh2.SwiftConditions.Add (new SwiftElConditionLogicalGVar 
            {
                Operation = SwiftElConditionLogicalGVar.SwiftLogicalConditionID.vNotEqual,
                FirstOperand = TGlobalVariable.fuelCounter,
                SecondOperand = TGlobalVariable.channelStatus 
            });

            // Stores the new value at user-data offset 12. This is the same slot that
            // fuelConsumHandler reads back next time, so the next comparison is made against this
            // value.
            sh2.SwiftFuns.Add (new SwiftElFuncVariableToUserData
            {
                Variable = TGlobalVariable.fuelCounter,
                Algorithm = TPackAlgorithm.NUM,
                BufOffset = 12
            });

            // Traces the new value with the constant first parameter 1.
            sh2.SwiftFuns.Add (new SwiftElFuncTraceUserEventWConstParamAndVariable 
            {
                Control = TControl.WRITE,
                Param1 = 1,
                Param2 = TGlobalVariable.fuelCounter
            });
               


            cfg.SwiftHandlersPool.Add (sh2);



            // Both the " E" and " F" finders call this handler, so both markers are parsed the
            // same way and share the offset-12 slot and its sender.
            var sh3 = new SwiftElHandler ();
            sh3.Name = "fuelConsumHandler";

            // The steps run in order: read fuelCounter with RSTR, add 10, move RxDataOffset on by
            // one, read channelStatus with RNOSTR, then ASSIGN copies channelStatus into
            // fuelCounter. As a result, the value that reaches the sender is the RNOSTR read.
            sh3.SwiftFuns.Add (new SwiftElFuncValueFromRxDataStream
            {
                Variable = TGlobalVariable.fuelCounter,
                Algorithm = TPackAlgorithm.RSTR
            });

            sh3.SwiftFuns.Add (new SwiftElFuncArithmeticWConst
            {
                Variable = TGlobalRWVariable.fuelCounter,
                Action = SwiftElFuncArithmeticWConst.TArithmeticWConst.ADD,
                Param = 10 
            });

            // Moves the receive offset one position on before the second read; removing this step
            // changes where the RNOSTR read starts.
            sh3.SwiftFuns.Add (new SwiftElFuncUnaryArithmetic
            {
                Variable = TGlobalRWVariable.RxDataOffset,
                Action = SwiftElFuncUnaryArithmetic.TUnaryArithmetic.INC    
            });


            sh3.SwiftFuns.Add (new SwiftElFuncValueFromRxDataStream
            {
                Variable = TGlobalVariable.channelStatus,
                Algorithm = TPackAlgorithm.RNOSTR
            });

            sh3.SwiftFuns.Add (new SwiftElFuncArithmeticWVariable
            {
                Variable = TGlobalRWVariable.fuelCounter,
                Action = SwiftElFuncArithmeticWVariable.TArithmeticWVariable.ASSIGN,
                Param = TGlobalVariable.channelStatus 
            }); 
 
             
            // Must come after the ASSIGN, which reads channelStatus. This step overwrites
            // channelStatus with the previously stored value, and that stored value is what the
            // sender compares against.
            sh3.SwiftFuns.Add (new SwiftElFuncValueFromUserData
            {
                Variable = TGlobalVariable.channelStatus,
                Algorithm = TPackAlgorithm.NUM,
                BufOffset = 12
            });

            // No ContinueIf is set on this call; the sender's own condition decides whether
            // anything is stored.
            sh3.SwiftFuns.Add (new SwiftElFuncExecuteHandlerFromPool
            {
                HandlerName = "fuelConsumSender"
            });

            cfg.SwiftHandlersPool.Add (sh3);




            // Only finds the marker " E" and delegates, so the parsing steps live in one handler
            // shared with the " F" finder.
            var shFE = new SwiftElHandler ();
            shFE.Name = "fuelConsumEFinder";


            shFE.SwiftConditions.Add (new SwiftElConditionRxDataHasStringWAutoInc
            {
                Data = " E" 
            });

            shFE.SwiftFuns.Add (new SwiftElFuncExecuteHandlerFromPool
            {
                HandlerName = "fuelConsumHandler"
            });

            cfg.SwiftHandlersPool.Add (shFE);



            // Same as the " E" finder, but matches " F".
            var shFF = new SwiftElHandler ();
            shFF.Name = "fuelConsumFFinder";


            shFF.SwiftConditions.Add (new SwiftElConditionRxDataHasStringWAutoInc
            {
                Data = " F" 
            });

            shFF.SwiftFuns.Add (new SwiftElFuncExecuteHandlerFromPool
            {
                HandlerName = "fuelConsumHandler"
            });

            cfg.SwiftHandlersPool.Add (shFF);






            // Odometer sender: it uses the same change test as the fuel senders, with its slot at
            // user-data offset 0 and an OUTER_RS485_RX trace event.
            var sh4 = new SwiftElHandler ();
            sh4.Name = "odometerSender";


            sh4.SwiftConditions.Add (new SwiftElConditionLogicalGVar 
            {
                Operation = SwiftElConditionLogicalGVar.SwiftLogicalConditionID.vNotEqual,
                FirstOperand = TGlobalVariable.fuelCounter,
                SecondOperand = TGlobalVariable.channelStatus 
            });

            // Offset 0 is also read back by fuelPrecentsSender and fuelLitersSender, which trace
            // it alongside their own values.
            sh4.SwiftFuns.Add (new SwiftElFuncVariableToUserData
            {
                Variable = TGlobalVariable.fuelCounter,
                Algorithm = TPackAlgorithm.NUM,
                BufOffset = 0
            });

            sh4.SwiftFuns.Add (new SwiftElFuncTraceUserEventWVariable 
            {
                Control = TControl.WRITE,
                Param = TGlobalVariable.fuelCounter,
                Event = SwiftElFuncTraceUserEventWVariable.TEventWVariable.OUTER_RS485_RX
            });


            cfg.SwiftHandlersPool.Add (sh4);



            // Odometer parsing for the marker " C": one RSTR read with no arithmetic or offset
            // step, then the stored offset-0 value goes into channelStatus before the sender runs.
            var sh5 = new SwiftElHandler ();
            sh5.Name = "odometerHandler";
            sh5.SwiftConditions.Add (new SwiftElConditionRxDataHasStringWAutoInc
            {
                Data = " C" 
            });


            sh5.SwiftFuns.Add (new SwiftElFuncValueFromRxDataStream
            {
                Variable = TGlobalVariable.fuelCounter,
                Algorithm = TPackAlgorithm.RSTR
            });

            sh5.SwiftFuns.Add (new SwiftElFuncValueFromUserData
            {
                Variable = TGlobalVariable.channelStatus,
                Algorithm = TPackAlgorithm.NUM,
                BufOffset = 0
            });


            // ContinueIf is Always here, while the fuel-percents and fuel-liters handlers use
            // NoErrors for their checker calls.
            sh5.SwiftFuns.Add (new SwiftElFuncExecuteHandlerFromPool
            {
                ContinueIf = SwiftElFuncExecuteHandlerFromPool.PrerequisiteToContinue.Always,
                HandlerName = "odometerSender"
            });

            cfg.SwiftHandlersPool.Add (sh5);





            // Identical to odometerHandler except for the marker " D". Both write through
            // odometerSender into offset 0, so whichever runs second in sh10 is compared against
            // the value the first one stored.
            var sh5d = new SwiftElHandler ();
            sh5d.Name = "odometerHandlerD";
            sh5d.SwiftConditions.Add (new SwiftElConditionRxDataHasStringWAutoInc
            {
                Data = " D" 
            });


            sh5d.SwiftFuns.Add (new SwiftElFuncValueFromRxDataStream
            {
                Variable = TGlobalVariable.fuelCounter,
                Algorithm = TPackAlgorithm.RSTR
            });

            sh5d.SwiftFuns.Add (new SwiftElFuncValueFromUserData
            {
                Variable = TGlobalVariable.channelStatus,
                Algorithm = TPackAlgorithm.NUM,
                BufOffset = 0
            });


            sh5d.SwiftFuns.Add (new SwiftElFuncExecuteHandlerFromPool
            {
                ContinueIf = SwiftElFuncExecuteHandlerFromPool.PrerequisiteToContinue.Always,
                HandlerName = "odometerSender"
            });

            cfg.SwiftHandlersPool.Add (sh5d);










            // Range checker with conditions and no steps: it compares fuelCounter against 0 and
            // against 1000. It is called from fuelPercentsHandler with ContinueIf set to NoErrors.
            var sh6s = new SwiftElHandler ();
            sh6s.Name = "fuelPrecentsChecker";
            sh6s.SwiftConditions.Add (new SwiftElConditionLogical 
            {
                Operation = SwiftElConditionLogical.SwiftLogicalConditionID.vLessThan,
                FirstOperand = TGlobalVariable.fuelCounter,
                SecondOperand = 0 
            });

            sh6s.SwiftConditions.Add (new SwiftElConditionLogical 
            {
                Operation = SwiftElConditionLogical.SwiftLogicalConditionID.vThan,
                FirstOperand = TGlobalVariable.fuelCounter,
                SecondOperand = 1000 
            });


            cfg.SwiftHandlersPool.Add (sh6s);




            // Sender for fuel percents, with its slot at user-data offset 8.
            var sh6 = new SwiftElHandler ();
            sh6.Name = "fuelPrecentsSender";

            sh6.SwiftConditions.Add (new SwiftElConditionLogicalGVar 
            {
                Operation = SwiftElConditionLogicalGVar.SwiftLogicalConditionID.vNotEqual,
                FirstOperand = TGlobalVariable.fuelCounter,
                SecondOperand = TGlobalVariable.channelStatus 
            });

            sh6.SwiftFuns.Add (new SwiftElFuncVariableToUserData
            {
                Variable = TGlobalVariable.fuelCounter,
                Algorithm = TPackAlgorithm.NUM,
                BufOffset = 8
            });

            // After the new value is stored at offset 8, channelStatus is reloaded from offset 0.
            // So the OUTER_RS485_RX trace below carries the odometer slot, and the ADCH trace
            // carries the new percents value.
            sh6.SwiftFuns.Add (new SwiftElFuncValueFromUserData 
            {
                Variable = TGlobalVariable.channelStatus,
                Algorithm = TPackAlgorithm.NUM,
                BufOffset = 0
            });


            sh6.SwiftFuns.Add (new SwiftElFuncTraceUserEventWVariable 
            {
                Control = TControl.WRITE,
                Param = TGlobalVariable.channelStatus,
                Event = SwiftElFuncTraceUserEventWVariable.TEventWVariable.OUTER_RS485_RX
            });

            sh6.SwiftFuns.Add (new SwiftElFuncTraceUserEventWVariable 
            {
                Control = TControl.WRITE,
                Param = TGlobalVariable.fuelCounter,
                Event = SwiftElFuncTraceUserEventWVariable.TEventWVariable.ADCH
            });

            cfg.SwiftHandlersPool.Add (sh6);



            // Parses the marker " G" with the same steps as fuelConsumHandler, except that the
            // first read uses HSTR. It then runs the range checker, loads the previous offset-8
            // value and runs the sender.
            var sh7 = new SwiftElHandler ();
            sh7.Name = "fuelPercentsHandler";

            sh7.SwiftConditions.Add (new SwiftElConditionRxDataHasStringWAutoInc
            {
                Data = " G" 
            });

            sh7.SwiftFuns.Add (new SwiftElFuncValueFromRxDataStream
            {
                Variable = TGlobalVariable.fuelCounter,
                Algorithm = TPackAlgorithm.HSTR
            });

            sh7.SwiftFuns.Add (new SwiftElFuncArithmeticWConst
            {
                Variable = TGlobalRWVariable.fuelCounter,
                Action = SwiftElFuncArithmeticWConst.TArithmeticWConst.ADD,
                Param = 10 
            });

            sh7.SwiftFuns.Add (new SwiftElFuncUnaryArithmetic
            {
                Variable = TGlobalRWVariable.RxDataOffset,
                Action = SwiftElFuncUnaryArithmetic.TUnaryArithmetic.INC    
            });


            sh7.SwiftFuns.Add (new SwiftElFuncValueFromRxDataStream
            {
                Variable = TGlobalVariable.channelStatus,
                Algorithm = TPackAlgorithm.RNOSTR
            });

            sh7.SwiftFuns.Add (new SwiftElFuncArithmeticWVariable
            {
                Variable = TGlobalRWVariable.fuelCounter,
                Action = SwiftElFuncArithmeticWVariable.TArithmeticWVariable.ASSIGN,
                Param = TGlobalVariable.channelStatus 
            }); 

            // Runs after the ASSIGN, so the checker tests the final fuelCounter value rather than
            // the first HSTR read.
            sh7.SwiftFuns.Add (new SwiftElFuncExecuteHandlerFromPool
            {
                HandlerName = "fuelPrecentsChecker",
                ContinueIf = SwiftElFuncExecuteHandlerFromPool.PrerequisiteToContinue.NoErrors 
            });

            // Loads the previous fuel-percents value from offset 8. It has to follow the ASSIGN,
            // because the ASSIGN still needs the freshly read channelStatus.
            sh7.SwiftFuns.Add (new SwiftElFuncValueFromUserData
            {
                Variable = TGlobalVariable.channelStatus,
                Algorithm = TPackAlgorithm.NUM,
                BufOffset = 8
            });

            sh7.SwiftFuns.Add (new SwiftElFuncExecuteHandlerFromPool
            {
                HandlerName = "fuelPrecentsSender" 
            });

            cfg.SwiftHandlersPool.Add (sh7);






            // Same shape as fuelPrecentsChecker, but with 50000 as the second bound.
            var sh8s = new SwiftElHandler ();
            sh8s.Name = "fuelLitersChecker";
            sh8s.SwiftConditions.Add (new SwiftElConditionLogical 
            {
                Operation = SwiftElConditionLogical.SwiftLogicalConditionID.vLessThan,
                FirstOperand = TGlobalVariable.fuelCounter,
                SecondOperand = 0 
            });

            sh8s.SwiftConditions.Add (new SwiftElConditionLogical 
            {
                Operation = SwiftElConditionLogical.SwiftLogicalConditionID.vThan,
                FirstOperand = TGlobalVariable.fuelCounter,
                SecondOperand = 50000 
            });


            cfg.SwiftHandlersPool.Add (sh8s);




            // Sender for fuel liters at offset 4. Like fuelPrecentsSender, it reloads the odometer
            // slot for the OUTER_RS485_RX trace and traces the new value with RF_LOAD_LC.
            var sh8 = new SwiftElHandler ();
            sh8.Name = "fuelLitersSender";

            sh8.SwiftConditions.Add (new SwiftElConditionLogicalGVar 
            {
                Operation = SwiftElConditionLogicalGVar.SwiftLogicalConditionID.vNotEqual,
                FirstOperand = TGlobalVariable.fuelCounter,
                SecondOperand = TGlobalVariable.channelStatus 
            });

            sh8.SwiftFuns.Add (new SwiftElFuncVariableToUserData
            {
                Variable = TGlobalVariable.fuelCounter,
                Algorithm = TPackAlgorithm.NUM,
                BufOffset = 4
            });

            sh8.SwiftFuns.Add (new SwiftElFuncValueFromUserData 
            {
                Variable = TGlobalVariable.channelStatus,
                Algorithm = TPackAlgorithm.NUM,
                BufOffset = 0
            });


            sh8.SwiftFuns.Add (new SwiftElFuncTraceUserEventWVariable 
            {
                Control = TControl.WRITE,
                Param = TGlobalVariable.channelStatus,
                Event = SwiftElFuncTraceUserEventWVariable.TEventWVariable.OUTER_RS485_RX
            });

            sh8.SwiftFuns.Add (new SwiftElFuncTraceUserEventWVariable 
            {
                Control = TControl.WRITE,
                Param = TGlobalVariable.fuelCounter,
                Event = SwiftElFuncTraceUserEventWVariable.TEventWVariable.RF_LOAD_LC
            });






            cfg.SwiftHandlersPool.Add (sh8);



            // Matches the marker " R" and follows the same step sequence as fuelPercentsHandler,
            // using fuelLitersChecker and slot 4 instead.
            var sh9 = new SwiftElHandler ();
            sh9.Name = "fuelLitersHandler";

            sh9.SwiftConditions.Add (new SwiftElConditionRxDataHasStringWAutoInc
            {
                Data = " R" 
            });

            sh9.SwiftFuns.Add (new SwiftElFuncValueFromRxDataStream
            {
                Variable = TGlobalVariable.fuelCounter,
                Algorithm = TPackAlgorithm.HSTR
            });

            sh9.SwiftFuns.Add (new SwiftElFuncArithmeticWConst
            {
                Variable = TGlobalRWVariable.fuelCounter,
                Action = SwiftElFuncArithmeticWConst.TArithmeticWConst.ADD,
                Param = 10 
            });

            sh9.SwiftFuns.Add (new SwiftElFuncUnaryArithmetic
            {
                Variable = TGlobalRWVariable.RxDataOffset,
                Action = SwiftElFuncUnaryArithmetic.TUnaryArithmetic.INC    
            });


            sh9.SwiftFuns.Add (new SwiftElFuncValueFromRxDataStream
            {
                Variable = TGlobalVariable.channelStatus,
                Algorithm = TPackAlgorithm.RNOSTR
            });

            sh9.SwiftFuns.Add (new SwiftElFuncArithmeticWVariable
            {
                Variable = TGlobalRWVariable.fuelCounter,
                Action = SwiftElFuncArithmeticWVariable.TArithmeticWVariable.ASSIGN,
                Param = TGlobalVariable.channelStatus 
            }); 

            sh9.SwiftFuns.Add (new SwiftElFuncExecuteHandlerFromPool
            {
                HandlerName = "fuelLitersChecker",
                ContinueIf = SwiftElFuncExecuteHandlerFromPool.PrerequisiteToContinue.NoErrors 
            });

            sh9.SwiftFuns.Add (new SwiftElFuncValueFromUserData
            {
                Variable = TGlobalVariable.channelStatus,
                Algorithm = TPackAlgorithm.NUM,
                BufOffset = 4
            });

            sh9.SwiftFuns.Add (new SwiftElFuncExecuteHandlerFromPool
            {
                HandlerName = "fuelLitersSender" 
            });

            cfg.SwiftHandlersPool.Add (sh9);




            // Received-data handler; it is the point in this configuration where the pool handlers
            // defined above are called.
            var sh10 = new SwiftElHandler ();
            // when data received (RS485 port)
            sh10.SwiftConditions.Add (new SwiftElConditionLogicalDataSource()
            {
                Operation = SwiftElConditionLogicalDataSource.SwiftLogicalConditionID.vDataSource,
                Source = SwiftElConditionLogicalDataSource.DataTransport.RS485
            });

            // explore RxDataBuffer tacking data offset into account
            sh10.SwiftFuns.Add (new SwiftElFuncExecuteHandlerFromPool
            {
                HandlerName = "odometerHandler" 
            });
            // Resets the receive offset after each pool call, because the parsing steps move it,
            // for example with INC. Without the reset, the next marker search would start wherever
            // the previous handler left off.
            sh10.SwiftFuns.Add (new SwiftElFuncSetRxDataOffset
            {
                BufOffset = 0 
            });
            // The order matters for the shared offset-0 slot: odometerHandler (" C") runs before
            // odometerHandlerD (" D").
            sh10.SwiftFuns.Add (new SwiftElFuncExecuteHandlerFromPool
            {
                HandlerName = "odometerHandlerD" 
            });
            sh10.SwiftFuns.Add (new SwiftElFuncSetRxDataOffset
            {
                BufOffset = 0 
            });
            // Both fuel-consumption finders run. A buffer holding both " E" and " F" therefore
            // calls fuelConsumHandler twice, and the second parse is compared against the value
            // the first one stored at offset 12.
            sh10.SwiftFuns.Add (new SwiftElFuncExecuteHandlerFromPool
            {
                HandlerName = "fuelConsumEFinder"
            });
            sh10.SwiftFuns.Add (new SwiftElFuncSetRxDataOffset
            {
                BufOffset = 0 
            });
            sh10.SwiftFuns.Add (new SwiftElFuncExecuteHandlerFromPool
            {
                HandlerName = "fuelConsumFFinder"
            });
            sh10.SwiftFuns.Add (new SwiftElFuncSetRxDataOffset
            {
                BufOffset = 0 
            });
            sh10.SwiftFuns.Add (new SwiftElFuncExecuteHandlerFromPool
            {
                HandlerName = "fuelPercentsHandler"
            });
            sh10.SwiftFuns.Add (new SwiftElFuncSetRxDataOffset
            {
                BufOffset = 0 
            });
            // Last call, with no offset reset after it, so RxDataOffset keeps whatever position
            // fuelLitersHandler leaves.
            sh10.SwiftFuns.Add (new SwiftElFuncExecuteHandlerFromPool
            {
                HandlerName = "fuelLitersHandler"
            });

            // Registered in SwiftReceivedDataHandlers, whereas the named handlers above are only
            // added to SwiftHandlersPool.
            cfg.SwiftReceivedDataHandlers.Add (sh10);


        }

    }
}
