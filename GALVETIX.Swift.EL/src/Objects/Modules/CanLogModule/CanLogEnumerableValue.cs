/*
 * Base for logged values whose received reading is masked bitwise by a threshold and, by default,
 * sent on value change. AddParser builds a handler that fires when the received data contains the
 * value's tag. That handler reads the value, swaps it with the one saved in the CanLog values
 * array, runs the comparer handler and calls SaveToMask, and AddParser then hooks the handler into
 * the owning module's DataRcvHandler.
 */
using System;
using GALVETIX.Swift.EL.Conditions;
using GALVETIX.Swift.EL.Conditions.LogicalConditions;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Enums.GlobalVariable;
using GALVETIX.Swift.EL.Extentions.UserDataManagement;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Functions.ArithmeticFunctions;
using GALVETIX.Swift.EL.Objects.ElContainers;
using GALVETIX.Swift.EL.Objects.Modules.CanLogModule.Enumes;
using System.Xml.Serialization;

namespace GALVETIX.Swift.EL.Objects.Modules.CanLogModule
{
    /// <summary>
    /// Enumerable value tracking.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "GALVETIX.Swift.EL.Objects.Modules.CanLogModule")]
    public abstract class CanLogEnumerableValue : CanLogValue
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        protected CanLogEnumerableValue()
        {
            // With And, the threshold acts as a bit mask on the read value, as RenewSavedValue
            // applies it, not as a numeric limit.
            m_thresholdCondition = SwiftElConditionBaseLogical.SwiftLogicalConditionID.And;
            Trigger = SendTrigger.ByValueChange;
        }

        /// <summary>
        /// Renew saved value.
        /// </summary>
        /// <param name="handler"></param>
        protected override void RenewSavedValue(SwiftElHandler handler)
        {
            // The previous saved value goes to UserVariable2 before the slot is overwritten, so
            // the comparer sees the old value (UserVariable2) and the new one (UserVariable1)
            // together.
            handler.SwiftFuns.Add(new SwiftElExtFuncReadArray
            {
                Variable = CanLog.c_memValuesArrayName,
                Register = TGlobalRWVariable.UserVariable2,
                Index = VariableIndex,
            });
            // Keeps only the threshold bits; for example, threshold 0x0F with a reading of 0x3A
            // leaves 0x0A.
            handler.SwiftFuns.Add(new SwiftElFuncArithmeticWConst
            {
                Variable = TGlobalRWVariable.UserVariable1,
                Action = SwiftElFuncArithmeticWConst.TArithmeticWConst.LogicalAnd,
                Param = m_threshold,
            });
            // Writes the masked UserVariable1 to this value's slot; the comparer runs after this.
            handler.SwiftFuns.Add(new SwiftElExtFuncWriteArray
            {
                Variable = CanLog.c_memValuesArrayName,
                Value =
                    new SwiftElParam
                    {
                        Variable = TGlobalVariable.UserVariable1
                    },
                Index = VariableIndex
            });
        }

        /// <summary>
        /// Add parser in the handler.
        /// </summary>
        /// <param name="handler">Handler.</param>
        /// <param name="tag">Tag.</param>
        /// <param name="readAlgorithm">Read algorithm.</param>
        /// <param name="dataOffset">Data offset.</param>
        protected override void AddParser(SwiftElHandler handler, string tag, TPackAlgorithm readAlgorithm = default(TPackAlgorithm), byte dataOffset = 0)
        {
            // The handler fires only if the received data contains the tag string.
            handler.SwiftConditions.Add(new SwiftElConditionRxDataHasStringWAutoInc
                { Data = tag});
            AddReader(handler, readAlgorithm);
            RenewSavedValue(handler);
            // Continues only if the comparer handler executed; otherwise the mask and debug steps
            // are skipped.
            handler.SwiftFuns.Add(new SwiftElFuncExecuteHandlerFromPool
                {ContinueIf = SwiftElFuncExecuteHandlerFromPool.PrerequisiteToContinue.HandlerHasExecuted, HandlerName = CompererHandler.Name});
            SaveToMask(handler);
            Debug(handler, tag + ": %d", TGlobalVariable.UserVariable1);

            // Each value's call is appended in the order CanLog.Use processes the sorted values,
            // ahead of the mask steps Use adds afterwards.
            Owner.DataRcvHandler.SwiftFuns.Add(new SwiftElFuncExecuteHandlerFromPool
                { HandlerName = handler.Name });
            // Resets the receive offset to 0, so the next value's tag search starts from the
            // beginning of the data.
            Owner.DataRcvHandler.SwiftFuns.Add(new SwiftElFuncSetRxDataOffset { BufOffset = 0 });
        }
    }
}
