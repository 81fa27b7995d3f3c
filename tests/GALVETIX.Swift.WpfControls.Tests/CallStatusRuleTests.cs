using System.Linq;
using GALVETIX.Swift.EL.Conditions.LogicalConditions;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Enums.GlobalVariable;
using GALVETIX.Swift.EL.Modules.Ergonomic;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.ElContainers;
using Xunit;

namespace GALVETIX.Swift.WpfControls.Tests
{
    /// <summary>
    /// The call status rule as its editor (CallStatusModuleControl) fills it: the call state, the
    /// kind of call and the radio or group id range become the conditions of its handler.
    /// </summary>
    public class CallStatusRuleTests
    {
        [Fact]
        public void A_group_call_rule_checks_state_kind_and_group_range()
        {
            var rule = new SwiftElCallStatusModule
            {
                Name = "Calls",
                IsEnabled = true,
                CallState = SwiftCallStates.StartedIncoming,
                AddressType = RadioTargets.Group,
                Address = new SwiftElRange<uint>(100, 200)
            };
            var cfg = new SwiftElConfiguration();
            cfg.Events.Add(rule);

            var handler = cfg.RenderModules().RadioStatusBrdcstHandlers.OfType<SwiftElHandler>().Single();

            var conditions = handler.SwiftConditions.ToList();
            Assert.Equal(4, conditions.Count);
            Assert.Equal(MototrboCallStates.CallDecoded, Assert.IsType<SwiftElConditionCallStateBrdcst>(conditions[0]).State);
            Assert.Equal(MototrboCallTypes.GroupCall, Assert.IsType<SwiftElConditionCallTypeBrdcst>(conditions[1]).Type);
            var from = Assert.IsType<SwiftElConditionLogical>(conditions[2]);
            var to = Assert.IsType<SwiftElConditionLogical>(conditions[3]);
            Assert.Equal(TGlobalVariable.CallGroup, from.FirstOperand);
            Assert.Equal(SwiftElConditionBaseLogical.SwiftLogicalConditionID.GreaterOrEqual, from.Operation);
            Assert.Equal(100u, from.SecondOperand);
            Assert.Equal(SwiftElConditionBaseLogical.SwiftLogicalConditionID.LessOrEqual, to.Operation);
            Assert.Equal(200u, to.SecondOperand);
        }

        [Fact]
        public void Any_call_checks_the_state_only()
        {
            var rule = new SwiftElCallStatusModule { Name = "Calls", IsEnabled = true, CallState = SwiftCallStates.Ended };

            var cfg = new SwiftElConfiguration();
            cfg.Events.Add(rule);

            var handler = cfg.RenderModules().RadioStatusBrdcstHandlers.OfType<SwiftElHandler>().Single();

            var state = Assert.IsType<SwiftElConditionCallStateBrdcst>(Assert.Single(handler.SwiftConditions));
            Assert.Equal(MototrboCallStates.CallEnded, state.State);
            Assert.Equal(SwiftCallStates.Ended, rule.CallState);
        }
    }
}
