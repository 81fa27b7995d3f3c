/*
 * Configuration module that emits the frames of its CAN log values from one handler named Main.
 * For each value in Values, it renders that value's transmit buffer into Main, using TimerCounter1
 * as the value register, followed by a verbose trace event. Main is registered in the handler pool
 * and started with the argument 1000, both from the configuration's start handlers and again as
 * its own final step.
 */
using System.Collections.ObjectModel;
using GALVETIX.Swift.EL.Annotations;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Enums.GlobalVariable;
using GALVETIX.Swift.EL.Extensions;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.ElContainers;
using GALVETIX.Swift.EL.Modules.CanLogModule.Bv4;
namespace GALVETIX.Swift.EL.Modules.CanLogModule.Bv4
{
    public class SwiftElCanLogB4Emulator : SwiftElConfigurationModule
    {
        #region Public Properties

        public override string TypeName => "CanLogB4Emulator";


        #endregion Public Properties

        #region Internal Methods

        [UsedImplicitly]
        public ObservableCollection<CanLogB4Value> Values { get; } = new ObservableCollection<CanLogB4Value>();

        internal override SwiftElConfiguration IncludeInternal(SwiftElConfiguration cfg)
        {
            var start = new SwiftElHandler
            {
                Name = CreateStrongName("Main"),
            };
            cfg.SwiftHandlersPool.Add(start);

            // An empty collection leaves Main with only its start step.
            foreach (var value in Values)
            {
                value.GetTxBuffer(TGlobalRWVariable.TimerCounter1).Render(start);
                start.SwiftFuns.Add(SwiftElTxBuffer.TraceEvent(TControl.Verbose));
            }

            // Added after the loop, so this start step comes after every value's frame and trace.
            start.SwiftFuns.Add(start.ElFunStart(1000));

            // This start step is also added to the configuration's start handlers, so Main is
            // started when the configuration starts.
            cfg.SwiftStartHandlers.Add(start.ElFunStart(1000));
            return cfg;
        }

        #endregion Internal Methods
    }
}
