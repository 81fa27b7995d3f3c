/*
 * Builds the firmware handler steps for a CAN log value whose new reading is masked with a
 * threshold and stored in its slot of the module's value array. AddParser registers a parser
 * handler that matches the value's tag, reads the value and refreshes the stored copy. It then
 * runs the shared comparer and records the trigger mask only if the comparer ran. The data handler
 * calls that parser and rewinds the receive offset so the next parser starts from the beginning.
 */
using System;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Conditions;
using GALVETIX.Swift.EL.Conditions.LogicalConditions;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Enums.GlobalVariable;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Functions.ArithmeticFunctions;
using GALVETIX.Swift.EL.Functions.DataArrayFunctions;
using GALVETIX.Swift.EL.Functions.PackDataFunctions;
using GALVETIX.Swift.EL.Functions.PackDataFunctions.PackDataUdVarFunctions;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.ElContainers;
using GALVETIX.Swift.EL.Extentions.UserDataManagement;

namespace GALVETIX.Swift.EL.Modules.CanLogModule.Pv1
{
    public abstract class CanLogEnumerableValue : CanLogValue
    {
        /// <summary>
        /// Defaults to combining threshold checks with And and to sending only when the value
        /// changes.
        /// </summary>
        protected CanLogEnumerableValue()
        {
            m_thresholdCondition = SwiftElConditionBaseLogical.SwiftLogicalConditionID.And;
            Trigger = SendTrigger.ByValueChange;
        }
        /// <summary>
        /// Reads the previous stored value into UserVariable2 for the comparer, then ANDs the new
        /// reading in UserVariable1 with m_threshold and writes it back to slot VariableIndex, so
        /// the array always holds the masked reading.
        /// </summary>
        protected override void RenewSavedValue(SwiftElHandler handler)
        {
            handler.SwiftFuns.Add(new SwiftElExtFuncReadArray() { Variable = CanLogP1Module.MemValuesArrayName, Register = TGlobalRWVariable.UserVariable2, Index = VariableIndex});
            handler.SwiftFuns.Add(new SwiftElFuncArithmeticWConst() { Variable = TGlobalRWVariable.UserVariable1, Action = SwiftElFuncArithmeticWConst.TArithmeticWConst.LogicalAnd, Param = m_threshold });
            handler.SwiftFuns.Add(new SwiftElExtFuncWriteArray() { Variable = CanLogP1Module.MemValuesArrayName, Value = new SwiftElParam { Variable = TGlobalVariable.UserVariable1 }, Index = VariableIndex });
        }
        /// <summary>
        /// Order matters here: the tag must match before reading, and the stored value is refreshed
        /// before comparing. SaveToMask and Debug run only if the comparer handler executed.
        /// </summary>
        protected override void AddParser(SwiftElHandler dataHandler, SwiftElHandler handler, string tag, TPackAlgorithm readAlgorithm = default(TPackAlgorithm), byte dataOffset = 0)
        {
            handler.SwiftConditions.Add(new SwiftElConditionRxDataHasStringWAutoInc() { Data = tag });
            AddReader(handler, readAlgorithm);
            RenewSavedValue(handler);
            handler.SwiftFuns.Add(new SwiftElFuncExecuteHandlerFromPool() { ContinueIf = SwiftElFuncExecuteHandlerFromPool.PrerequisiteToContinue.HandlerHasExecuted, HandlerName = ComparerHandler.Name });
            SaveToMask(handler);
            Debug(handler, tag + ": %d", TGlobalVariable.UserVariable1);

            // The receive offset is reset to 0 after this parser runs, whether or not its tag
            // matched.
            dataHandler.SwiftFuns.Add(new SwiftElFuncExecuteHandlerFromPool() { HandlerName = handler.Name });
            dataHandler.SwiftFuns.Add(new SwiftElFuncSetRxDataOffset() { BufOffset = 0 });
        }
    }
}
