using System;
using System.Collections.ObjectModel;
using System.Linq;
using GALVETIX.Swift.CPS.Rules;
using GALVETIX.Swift.CPS.Rules.Helper;
using GALVETIX.Swift.EL.Objects.Decorator;
using GALVETIX.Swift.EL.Objects.ElContainers;
using Xunit;

namespace GALVETIX.Swift.CPS.Rules.Tests
{
    /// <summary>
    /// The rule editor (RuleViewModel, a WPF class) builds a 015 Rule from the names it offers and
    /// checks it with Rule.IsErrorStatus after every add. Its steps are repeated here through the
    /// same 007 tables and name registry and the same Rule calls. One class: the registry and the
    /// shared regions are static.
    /// </summary>
    public class RuleEditorTests
    {
        public RuleEditorTests()
        {
            HelperNames.NamesResult.Clear();
            HelperRegions.AllRegions.Clear();
        }

        /// <summary>
        /// What RuleViewModel.AddElement does with a picked name: the type of the name's table entry
        /// from 015's assembly, a unique display name, registered.
        /// </summary>
        private static IModels Create(string name)
        {
            var type = typeof(Rule).Assembly.GetTypes()
                .FirstOrDefault(x => x.FullName == DictionaryInstanceView.AllInstanceOfModels[name]);
            var element = (IModels)Activator.CreateInstance(type);
            var uniqueName = HelperNames.CorrectName(name);
            element.Name(uniqueName);
            HelperNames.NamesResult.Add(uniqueName);
            return element;
        }

        /// <summary>An event replaces the rule's event and names the rule.</summary>
        private static void AddEvent(Rule rule, string name)
        {
            var element = Create(name);
            rule.Events = (DecoratorEvents)element;
            rule.Aplly = false;
            rule.Name = element.GetName();
        }

        /// <summary>An action joins the list once per name (straight away, or after its dialog's OK).</summary>
        private static void AddAction(Rule rule, string name)
        {
            var action = (DecoratorActions)Create(name);
            if (!rule.ActionList.Any(x => x.GetName() == action.GetName()))
                rule.ActionList.Add(action);
        }

        [Fact]
        public void EditorBuildsAValidRuleFromAnEventAndItsActions()
        {
            var rule = new Rule();
            AddEvent(rule, "Speed Limit");
            AddAction(rule, "Activate Alarm on Radio");
            AddAction(rule, "Pause");
            AddAction(rule, "Activate Alarm on Radio");

            Assert.Equal(ErrorStatus.None, rule.IsErrorStatus());
            Assert.IsType<DecoratorSpeedEvent>(rule.Events);
            Assert.Equal("Speed Limit ", rule.Name);
            // The second alarm got a name of its own, so the list keeps both.
            Assert.Equal(new[] { "Activate Alarm on Radio ", "Pause ", "Activate Alarm on Radio 2" },
                rule.ActionList.Select(x => x.GetName()));
        }

        [Fact]
        public void EditorRejectsARuleWhoseActionsNeedMoreThanNineSteps()
        {
            var rule = new Rule();
            AddEvent(rule, "Man Down");
            for (var i = 0; i < 9; i++)
                AddAction(rule, "Pause");
            AddAction(rule, "Activate Alarm on Radio");

            var status = rule.IsErrorStatus();

            Assert.Equal(ErrorStatus.MultyTaskLimit, status);
            // The editor shows the text of the binding named after the status.
            Assert.NotNull(typeof(MainViewModel2).Assembly.GetType("GALVETIX.Swift.CPS.Rules.Properties.Bindings." + status));
        }

        [Fact]
        public void EveryNameTheEditorOffersCreatesAnElementOfItsKind()
        {
            foreach (var entry in DictionaryInstanceView.AllInstanceOfModels)
            {
                var type = typeof(Rule).Assembly.GetType(entry.Value);
                Assert.True(type != null, entry.Key + ": no type " + entry.Value);
                Assert.True(typeof(IModels).IsAssignableFrom(type), entry.Key);
                Assert.True(typeof(DecoratorActions).IsAssignableFrom(type)
                            || typeof(DecoratorConditions).IsAssignableFrom(type)
                            || typeof(DecoratorEvents).IsAssignableFrom(type), entry.Key);
            }
        }

        [Fact]
        public void ListedRulesCheckTheirRegionsAgainstTheSharedRegions()
        {
            var rule = new Rule();
            var condition = (EL.Objects.Decorator.RegionCondition)Create("Presence in Region");
            condition.Regions.Add("North");
            rule.ConditionList.Add(condition);
            var main = new MainViewModel2();
            main.Rules.Add(rule);
            main.AddRegionsByRules();

            Assert.Equal(ErrorStatus.RegionNotFound, rule.IsErrorStatus());
            Assert.Equal("Name Region: North", rule.ErrorText);

            HelperRegions.AllRegions.Add(new SwiftElRegion { Name = "North" });
            Assert.Equal(ErrorStatus.None, rule.IsErrorStatus());
        }

        private class StoredLimits
        {
            public int Count { get; set; }
            public int? Limit { get; set; }
        }

        private class EditedLimits
        {
            public int? Count { get; set; }
            public int? Limit { get; set; }
        }

        [Fact]
        public void ConvertToFillsNullableProperties()
        {
            var edited = new StoredLimits { Count = 5 }.ConvertTo<EditedLimits>();

            Assert.Equal(5, edited.Count);
            Assert.Null(edited.Limit);
        }
    }
}
