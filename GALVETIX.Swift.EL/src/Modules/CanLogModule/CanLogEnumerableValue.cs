/*
 * Enumerable CAN log values are turned into device handler steps. A parser handler matches a tag
 * in received data, reads the value, stores it masked by the threshold in the shared values array,
 * runs the shared comparer handler and, when that handler runs, marks the change in the trigger
 * mask. The parser is then hooked into the owner module's received-data handler, so Owner and its
 * DataRcvHandler must exist before AddParser is called.
 */
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Conditions;
using GALVETIX.Swift.EL.Conditions.LogicalConditions;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Extentions.UserDataManagement;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Functions.ArithmeticFunctions;
using GALVETIX.Swift.EL.Modules.CanLogModule.Attributes;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.ElContainers;
using GlobalVariable = GALVETIX.Swift.EL.Enums.GlobalVariable;

namespace GALVETIX.Swift.EL.Modules.CanLogModule
{
    public abstract class CanLogEnumerableValue : CanLogValue
    {

        /// <summary>
        /// Defaults: values are combined with the threshold by And and are sent when the value
        /// changes.
        /// </summary>
        protected CanLogEnumerableValue()
        {
            m_thresholdCondition = SwiftElConditionBaseLogical.SwiftLogicalConditionID.And;
            Trigger = SendTrigger.ByValueChange;

        }
        /// <summary>
        /// Reads the slot at VariableIndex into UserVariable2, leaving the previously saved value
        /// there, then ANDs UserVariable1 with m_threshold and writes that result back to the same
        /// slot.
        /// </summary>
        protected override void RenewSavedValue(SwiftElHandler handler)
        {           
            handler.SwiftFuns.Add(new SwiftElExtFuncReadArray
            {
                Variable = CanLogModule.c_memValuesArrayName,
                Register = GlobalVariable.TGlobalRWVariable.UserVariable2,
                Index = VariableIndex
            });
            handler.SwiftFuns.Add(new SwiftElFuncArithmeticWConst
            {
                Variable = GlobalVariable.TGlobalRWVariable.UserVariable1,
                Action = SwiftElFuncArithmeticWConst.TArithmeticWConst.LogicalAnd,
                Param = m_threshold
            });
            handler.SwiftFuns.Add(new SwiftElExtFuncWriteArray
            {
                Variable = CanLogModule.c_memValuesArrayName,
                Value = new SwiftElParam
                {
                    Variable = GlobalVariable.TGlobalVariable.UserVariable1
                },
                Index = VariableIndex
            });


        }

        protected override void AddParser(SwiftElHandler handler, string tag, TPackAlgorithm readAlgorithm = default(TPackAlgorithm), byte dataOffset = 0)
        {
            handler.SwiftConditions.Add(new SwiftElConditionRxDataHasStringWAutoInc
            {
                Data = tag
            });

            AddReader(handler, readAlgorithm);

            RenewSavedValue(handler);

            // The mask and debug steps that follow run only if the comparer handler ran.
            handler.SwiftFuns.Add(new SwiftElFuncExecuteHandlerFromPool
            {
                ContinueIf = SwiftElFuncExecuteHandlerFromPool.PrerequisiteToContinue.HandlerHasExecuted,
                HandlerName = CanLogValue.CompererHandler.Name
            });


            SaveToMask(handler);
            Debug(handler, tag + ": %d", GlobalVariable.TGlobalVariable.UserVariable1);

            Owner.DataRcvHandler.SwiftFuns.Add(new SwiftElFuncExecuteHandlerFromPool
            {
                HandlerName = handler.Name
            });
            // Resets the receive offset to 0 after this parser runs, so the next parser dispatched
            // from DataRcvHandler starts from the buffer start.
            Owner.DataRcvHandler.SwiftFuns.Add(new SwiftElFuncSetRxDataOffset
            {
                BufOffset = 0
            });
        }
    }
}
