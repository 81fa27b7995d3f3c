/*
 * Turns a "PLC tag read error" event into a reader handler that is hooked into the PLC module's
 * ErrorHandler. The reader loads the current tag's address, id and value into user variables and
 * runs a comparer. The comparer starts this module's Action when the device id and address match
 * this module.
 */
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Enums.GlobalVariable;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.ElContainers;
using GALVETIX.Swift.EL.Objects.Validation;

namespace GALVETIX.Swift.EL.Modules.Plc
{
    public class SwiftElPlcDataErrorEventModule : SwiftElPlcDataEventModule
    {
        public override ValidationObjectInfo Validate()
        {
            return base.Validate();
        }

        internal override SwiftElConfiguration Render(SwiftElConfiguration cfg, SwiftElPlcModule plc)
        {
            Action.IncludeInternal(cfg);

            // Unlike the data-changed variant, no value condition is checked, so any error on this
            // device and address starts the Action.
            var comparerHandler = new SwiftElHandler
            {
                Name = CresteStrongName("comparer"),
                SwiftConditions =
                {
                    TGlobalRWVariable.UserVariable1.ElConEqual(Device.Id),
                    TGlobalRWVariable.UserVariable3.ElConEqual(Address),
                },
            };
            cfg.SwiftHandlersPool.Add(comparerHandler);

            Action.Start(comparerHandler);

            var readerHandler = new SwiftElHandler
            {
                Name = CresteStrongName("reader"),
                SwiftFuns =
                {
                    plc.ElTags.Addresses.ElFunGet(TGlobalRWVariable.UserVariable3, plc.ElTags.Index),
                    plc.ElTags.Ids.ElFunGet(TGlobalRWVariable.UserVariable1, plc.ElTags.Index),
                    plc.ElTags.Values.ElFunGet(TGlobalRWVariable.UserVariable2, plc.ElTags.Index),
                    comparerHandler.ElFunExecute(PrerequisiteToContinue.Any),
                }
            };
            cfg.SwiftHandlersPool.Add(readerHandler);
            // Appending to ErrorHandler means the reader runs alongside any other event modules
            // registered there. Each comparer filters for its own device and address.
            plc.ErrorHandler.SwiftFuns.Add(readerHandler.ElFunExecute(PrerequisiteToContinue.Any));

            return cfg;
        }
    }
}
