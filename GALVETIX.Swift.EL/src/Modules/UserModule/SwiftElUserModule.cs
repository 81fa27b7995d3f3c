/*
 * Starts the module's action from a handler in cfg.SwiftHandlersPool. The handler's condition
 * tests Action.TimelineState for equality with 0, and its name comes from GetEntryPoint applied to
 * StrongName. Action is included before the handler is built and then started from it, and the
 * module's conditions are added last. GetEntryPoint is internal static, so the handler name can be
 * computed without an instance.
 */
using GALVETIX.Swift.EL.Conditions.LogicalConditions;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.ElContainers;

namespace GALVETIX.Swift.EL.Modules.UserModule
{
    public class SwiftElUserModule : SwiftElEventModule
    {
        public override string TypeName => "SwiftElUserModule";
        internal override SwiftElConfiguration IncludeInternal(SwiftElConfiguration cfg)
        {
            Action.IncludeInternal(cfg);
            var handler = new SwiftElHandler
            {
                Name = GetEntryPoint(StrongName),
                SwiftConditions =
                {
                    new SwiftElConditionGlobalLogical
                    {
                        FirstOperand = (SwiftElVarParam)Action.TimelineState,
                        Operation =(SwiftElConditionBaseLogical.SwiftLogicalConditionID.Equal),
                        SecondOperand = (SwiftElParam)0u
                    }
                }
            };
            cfg.SwiftHandlersPool.Add(handler);
            Action.Start(handler);
            IncludeConditions(cfg, handler);
            return cfg;
        }

        /// <summary>
        /// Appends ".Handler" to the name, so a StrongName of "M1" gives the entry point
        /// "M1.Handler".
        /// </summary>
        internal static string GetEntryPoint(string strongName)
        {
            return strongName + ".Handler";
        }
    }
}
