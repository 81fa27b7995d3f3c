/*
 * Adds battery-state reporting to a configuration. It creates a byte global variable, a pooled
 * handler that merges the battery charge into user variable 1, and two radio status broadcast
 * handlers. The first broadcast handler combines state and charge and stores the result in the
 * variable; the second reports the stored value on an event message. IncludeInternal just runs Use
 * and returns the same configuration. Use does nothing and returns false when the global variable
 * already exists, so repeated calls do not duplicate the handlers.
 */
using System;
using System.Linq;
using GALVETIX.Swift.EL.Conditions;
using GALVETIX.Swift.EL.Conditions.LogicalConditions;
using GALVETIX.Swift.EL.Enums.GlobalVariable;
using GALVETIX.Swift.EL.Extentions.UserDataManagement;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Functions.ArithmeticFunctions;
using GALVETIX.Swift.EL.Functions.TreceEventFunctions;
using GALVETIX.Swift.EL.Objects.ElContainers;
using GALVETIX.Swift.EL.Properties;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Enums;

namespace GALVETIX.Swift.EL.Objects.Modules.BatteryCharge
{
    [XmlType("BatteryCharge.EventModule")]
    public class SwiftElBatteryChargeEventModule : SwiftElConfigurationModule
    {
        /// <summary>
        /// The pooled handler is registered under this name, and the execute-from-pool function
        /// later looks it up by the same name, so both uses must stay identical.
        /// </summary>
        private const string StoreBatteryChargeHandler = "StoreBatteryChargeHandler";

        /// <summary>
        /// Serves as TypeName and has the same text as the XmlType name on the class.
        /// </summary>
        internal const string BatteryStateMsgHandler = "BatteryCharge.EventModule";
        /// <summary>
        /// Name of the byte global variable. Use also treats its presence as the sign that the
        /// module is already installed.
        /// </summary>
        internal const string BatteryStateU8 = "BatteryStateU8";

        [XmlIgnore]
        public override string TypeName => BatteryStateMsgHandler;

        /// <summary>
        /// The bool result of Use is discarded; the configuration is returned whether or not
        /// anything was added.
        /// </summary>
        internal override SwiftElConfiguration IncludeInternal(SwiftElConfiguration configuration)
        {
            Use(configuration);
            return configuration;
        }

        public override bool Use(SwiftElConfiguration cfg)
        {
            var variable = cfg.GlobalVariables.FirstOrDefault(item => item.Name == BatteryStateU8);
            if (variable != null)
                return false;

            // On an exception the error is traced and false is returned. Anything added to cfg
            // before the failure stays there.
            try
            {
                cfg.GlobalVariables.Add(new SwiftElGlobalVariable
                {
                    VariableType = TPackAlgorithm.Byte,
                    Name = BatteryStateU8
                });

                SwiftElHandler handler;
                SwiftElCondition condition;
                SwiftElFunction fun;

                handler = new SwiftElHandler {Name = StoreBatteryChargeHandler};
                // The pooled handler carries the condition BatteryCharge <= 100 next to its OR
                // step.
                condition = new SwiftElConditionLogical
                {
                    Operation = SwiftElConditionBaseLogical.SwiftLogicalConditionID.LessOrEqual,
                    FirstOperand = TGlobalVariable.BatteryCharge,
                    SecondOperand = 100
                } ;

                handler.SwiftConditions.Add(condition);
                // ORs the battery charge into UserVariable1, which already holds the scaled state
                // when this handler is executed from the pool.
                fun = new SwiftElFuncArithmeticWVariable
                {
                    Action = SwiftElFuncArithmeticWVariable.TArithmeticWVariable.LogicalOr,
                    Variable = TGlobalRWVariable.UserVariable1,
                    Param = TGlobalVariable.BatteryCharge
                };

                handler.SwiftFuns.Add(fun);

                cfg.SwiftHandlersPool.Add(handler);

                handler = new SwiftElHandler {Name = "BatteryStateMsgHandler"};
                // The sequence is: set UserVariable1 to BatteryState, multiply it by 128, OR in
                // the charge through the pooled handler, then store. Example: state 1 and charge
                // 75 give 128, then 128 | 75 = 203; state 0 and charge 75 give 75.
                fun = new SwiftElFuncArithmeticWVariable
                {
                    Action = SwiftElFuncArithmeticWVariable.TArithmeticWVariable.Set,
                    Variable = TGlobalRWVariable.UserVariable1,
                    Param = TGlobalVariable.BatteryState
                };

                handler.SwiftFuns.Add(fun);

                fun = new SwiftElFuncArithmeticWConst
                {
                    Action = SwiftElFuncArithmeticWConst.TArithmeticWConst.Mult,
                    Variable = TGlobalRWVariable.UserVariable1,
                    Param = 128
                };

                handler.SwiftFuns.Add(fun);

                // Runs the pooled handler by name; it was added to SwiftHandlersPool above, before
                // this lookup is configured.
                fun = new SwiftElFuncExecuteHandlerFromPool
                {
                    HandlerName = StoreBatteryChargeHandler
                } ;

                handler.SwiftFuns.Add(fun);

                // Copies the combined value in UserVariable1 into the BatteryStateU8 global
                // variable.
                fun = new SwiftElExtFuncSetVariable
                {
                    Value = new SwiftElParam
                    {
                        Variable = TGlobalVariable.UserVariable1
                    },
                    Variable = BatteryStateU8
                };

                handler.SwiftFuns.Add(fun);

                cfg.RadioStatusBrdcstHandlers.Add(handler);

                handler = new SwiftElHandler {Name = "BatteryStateMsgToReportHandler"};
                // Only acts when the event reason equals EventMsg. It then loads BatteryStateU8
                // into UserVariable1 and traces it as a TBatteryDischarge user event added to the
                // report.
                condition = new SwiftElConditionReasonOfEvent
                {
                    Operation = SwiftElConditionBaseLogical.SwiftLogicalConditionID.Equal,
                    Reason = EventReason.EventMsg
                } ;

                handler.SwiftConditions.Add(condition);
                fun = new SwiftElExtFuncGetVariable
                {
                    Register = TGlobalRWVariable.UserVariable1,
                    Variable = BatteryStateU8
                };

                handler.SwiftFuns.Add(fun);
                fun = new SwiftElFuncTraceUserEventWVariable
                {
                    Control = TControl.AddToReport,
                    Event = SwiftElFuncTraceUserEventWVariable.TEventWVariable.TBatteryDischarge,
                    Param = TGlobalVariable.UserVariable1
                };

                handler.SwiftFuns.Add(fun);
                cfg.RadioStatusBrdcstHandlers.Add(handler);
                // True is returned only after the variable and all three handlers have been added.
                return true;
            }
            catch (Exception excep)
            {
                System.Diagnostics.Trace.TraceError(excep.ToString());
            }

            return false;
        }
    }
}
