/*
 * Defines one small markup extension per localized string, and each constructor fixes the
 * ResourceKey used by ResourcesBindingExtension. ResourcesBindingExtension turns that key into a
 * Binding whose path is the key and whose source is Resources.Instance. Inside a Style Setter the
 * Binding itself is returned; anywhere else it is applied to the target at once. In every class
 * here the key equals the class name, so the class name tells which resource property is shown.
 */
namespace GALVETIX.Swift.CPS.Rules.Properties.Bindings
{
    using GALVETIX.Swift.CPS.Rules.Properties;

    /// <summary>
    /// The constructor only stores the key. A key with no matching property on Resources.Instance
    /// is noticed only when the binding resolves its path, as a binding error rather than an
    /// exception.
    /// </summary>
    internal class AccelerometrEvent : ResourcesBindingExtension
    {
        public AccelerometrEvent()
        {
            this.ResourceKey = "AccelerometrEvent";
        }
    }
    /// <summary>
    /// This Actions lives in the Properties.Bindings namespace. It is a different type from the one
    /// named by the string "GALVETIX.Swift.CPS.Rules.Actions" in DictionaryInstanceView.
    /// </summary>
    internal class Actions : ResourcesBindingExtension
    {
        public Actions()
        {
            this.ResourceKey = "Actions";
        }
    }
    /// <summary>
    /// ResourceKey stays a public settable property. Markup that also sets ResourceKey on this
    /// extension replaces the key given in the constructor, and the binding then follows the new
    /// key.
    /// </summary>
    internal class Add : ResourcesBindingExtension
    {
        public Add()
        {
            this.ResourceKey = "Add";
        }
    }
    /// <summary>
    /// AddActions, AddConditions and AddEvent are three separate keys, each bound to its own
    /// resource property.
    /// </summary>
    internal class AddActions : ResourcesBindingExtension
    {
        public AddActions()
        {
            this.ResourceKey = "AddActions";
        }
    }
    internal class AddConditions : ResourcesBindingExtension
    {
        public AddConditions()
        {
            this.ResourceKey = "AddConditions";
        }
    }
    internal class AddEvent : ResourcesBindingExtension
    {
        public AddEvent()
        {
            this.ResourceKey = "AddEvent";
        }
    }
    internal class AngleStationMore : ResourcesBindingExtension
    {
        public AngleStationMore()
        {
            this.ResourceKey = "AngleStationMore";
        }
    }
    /// <summary>
    /// This Apply is only a resource key. It has no link to the bool Apply property of ApplyItem
    /// beyond sharing the word.
    /// </summary>
    internal class Apply : ResourcesBindingExtension
    {
        public Apply()
        {
            this.ResourceKey = "Apply";
        }
    }
    internal class Channel : ResourcesBindingExtension
    {
        public Channel()
        {
            this.ResourceKey = "Channel";
        }
    }
    internal class ChoseRegion : ResourcesBindingExtension
    {
        public ChoseRegion()
        {
            this.ResourceKey = "ChoseRegion";
        }
    }
    /// <summary>
    /// From code, new Close().SetBinding(element, property) attaches the same binding as the markup
    /// form. ProvideBinding builds a new Binding on each call, so bindings are never shared between
    /// targets.
    /// </summary>
    internal class Close : ResourcesBindingExtension
    {
        public Close()
        {
            this.ResourceKey = "Close";
        }
    }
    /// <summary>
    /// Condition and Conditions differ by one letter and bind different resource properties.
    /// Conditions_Condition and Condition_Ttitl, further down, are separate keys again.
    /// </summary>
    internal class Condition : ResourcesBindingExtension
    {
        public Condition()
        {
            this.ResourceKey = "Condition";
        }
    }
    internal class Conditions : ResourcesBindingExtension
    {
        public Conditions()
        {
            this.ResourceKey = "Conditions";
        }
    }
    internal class Delete : ResourcesBindingExtension
    {
        public Delete()
        {
            this.ResourceKey = "Delete";
        }
    }
    /// <summary>
    /// During and DuringText, further down, are two keys, so changing one text leaves the other as
    /// it is.
    /// </summary>
    internal class During : ResourcesBindingExtension
    {
        public During()
        {
            this.ResourceKey = "During";
        }
    }
    /// <summary>
    /// Enabled is a separate key from Enable and Disable near the end of this file.
    /// </summary>
    internal class Enabled : ResourcesBindingExtension
    {
        public Enabled()
        {
            this.ResourceKey = "Enabled";
        }
    }
    internal class Event : ResourcesBindingExtension
    {
        public Event()
        {
            this.ResourceKey = "Event";
        }
    }
    internal class Greater : ResourcesBindingExtension
    {
        public Greater()
        {
            this.ResourceKey = "Greater";
        }
    }
    /// <summary>
    /// The class name starts with a lowercase letter and matches the key exactly. The output and
    /// headerRules classes follow the same pattern.
    /// </summary>
    internal class input : ResourcesBindingExtension
    {
        public input()
        {
            this.ResourceKey = "input";
        }
    }
    internal class Less : ResourcesBindingExtension
    {
        public Less()
        {
            this.ResourceKey = "Less";
        }
    }
    internal class NameAction : ResourcesBindingExtension
    {
        public NameAction()
        {
            this.ResourceKey = "NameAction";
        }
    }
    internal class NameCondition : ResourcesBindingExtension
    {
        public NameCondition()
        {
            this.ResourceKey = "NameCondition";
        }
    }
    internal class NameEvent : ResourcesBindingExtension
    {
        public NameEvent()
        {
            this.ResourceKey = "NameEvent";
        }
    }
    internal class output : ResourcesBindingExtension
    {
        public output()
        {
            this.ResourceKey = "output";
        }
    }
    /// <summary>
    /// This Pause is in the Properties.Bindings namespace. It is distinct from the type named by
    /// "GALVETIX.Swift.CPS.Rules.View.Pause" in DictionaryInstanceView.
    /// </summary>
    internal class Pause : ResourcesBindingExtension
    {
        public Pause()
        {
            this.ResourceKey = "Pause";
        }
    }
    internal class PlayTone : ResourcesBindingExtension
    {
        public PlayTone()
        {
            this.ResourceKey = "PlayTone";
        }
    }
    /// <summary>
    /// RadioGroup, RadioID and GroupID, further down, are three distinct keys.
    /// </summary>
    internal class RadioGroup : ResourcesBindingExtension
    {
        public RadioGroup()
        {
            this.ResourceKey = "RadioGroup";
        }
    }
    internal class RadioID : ResourcesBindingExtension
    {
        public RadioID()
        {
            this.ResourceKey = "RadioID";
        }
    }
    internal class Radios : ResourcesBindingExtension
    {
        public Radios()
        {
            this.ResourceKey = "Radios";
        }
    }
    /// <summary>
    /// This RegionCondition is a markup extension. It is not the type named by the string
    /// "GALVETIX.Swift.CPS.Rules.RegionCondition" in DictionaryInstanceView, and it is a separate
    /// key from RegionEvent below.
    /// </summary>
    internal class RegionCondition : ResourcesBindingExtension
    {
        public RegionCondition()
        {
            this.ResourceKey = "RegionCondition";
        }
    }
    internal class RegionEvent : ResourcesBindingExtension
    {
        public RegionEvent()
        {
            this.ResourceKey = "RegionEvent";
        }
    }
    /// <summary>
    /// This Rule is a markup extension in the Properties.Bindings namespace. The Rule that Root
    /// serializes is resolved through Root's own using directives, which do not include this
    /// namespace.
    /// </summary>
    internal class Rule : ResourcesBindingExtension
    {
        public Rule()
        {
            this.ResourceKey = "Rule";
        }
    }
    internal class RuleName : ResourcesBindingExtension
    {
        public RuleName()
        {
            this.ResourceKey = "RuleName";
        }
    }
    internal class SendTextMessage : ResourcesBindingExtension
    {
        public SendTextMessage()
        {
            this.ResourceKey = "SendTextMessage";
        }
    }
    internal class SendTextOn : ResourcesBindingExtension
    {
        public SendTextOn()
        {
            this.ResourceKey = "SendTextOn";
        }
    }
    internal class SetRadioChannel : ResourcesBindingExtension
    {
        public SetRadioChannel()
        {
            this.ResourceKey = "SetRadioChannel";
        }
    }
    /// <summary>
    /// Speed, SpeedEvent and SpeedValue are three keys, and each extension binds only the one it
    /// names.
    /// </summary>
    internal class Speed : ResourcesBindingExtension
    {
        public Speed()
        {
            this.ResourceKey = "Speed";
        }
    }
    internal class SpeedEvent : ResourcesBindingExtension
    {
        public SpeedEvent()
        {
            this.ResourceKey = "SpeedEvent";
        }
    }
    internal class SpeedValue : ResourcesBindingExtension
    {
        public SpeedValue()
        {
            this.ResourceKey = "SpeedValue";
        }
    }
    /// <summary>
    /// String1 to String4 here and String5 further down are five separate keys. The digit is part
    /// of each name, so every one needs its own resource property and its own class.
    /// </summary>
    internal class String1 : ResourcesBindingExtension
    {
        public String1()
        {
            this.ResourceKey = "String1";
        }
    }
    internal class String2 : ResourcesBindingExtension
    {
        public String2()
        {
            this.ResourceKey = "String2";
        }
    }
    internal class String3 : ResourcesBindingExtension
    {
        public String3()
        {
            this.ResourceKey = "String3";
        }
    }
    internal class String4 : ResourcesBindingExtension
    {
        public String4()
        {
            this.ResourceKey = "String4";
        }
    }
    internal class Text : ResourcesBindingExtension
    {
        public Text()
        {
            this.ResourceKey = "Text";
        }
    }
    internal class TextDisplay : ResourcesBindingExtension
    {
        public TextDisplay()
        {
            this.ResourceKey = "TextDisplay";
        }
    }
    internal class Volume : ResourcesBindingExtension
    {
        public Volume()
        {
            this.ResourceKey = "Volume";
        }
    }
    internal class WriteTextOn : ResourcesBindingExtension
    {
        public WriteTextOn()
        {
            this.ResourceKey = "WriteTextOn";
        }
    }
    internal class Zone : ResourcesBindingExtension
    {
        public Zone()
        {
            this.ResourceKey = "Zone";
        }
    }
    internal class Edit : ResourcesBindingExtension
    {
        public Edit()
        {
            this.ResourceKey = "Edit";
        }
    }
    internal class Number : ResourcesBindingExtension
    {
        public Number()
        {
            this.ResourceKey = "Number";
        }
    }
    /// <summary>
    /// The lowercase initial is the same in the class name and the key, as it is for input and
    /// output above.
    /// </summary>
    internal class headerRules : ResourcesBindingExtension
    {
        public headerRules()
        {
            this.ResourceKey = "headerRules";
        }
    }
    /// <summary>
    /// EventRalreNex, ActionRalreNexlTitl and EventRalreNexЗPrama are three separate keys that
    /// share the RalreNex stem.
    /// </summary>
    internal class EventRalreNex : ResourcesBindingExtension
    {
        public EventRalreNex()
        {
            this.ResourceKey = "EventRalreNex";
        }
    }
    /// <summary>
    /// Keys with an underscore, such as this one and the Tasks_ and Telemetry_ keys below, are used
    /// as binding paths as written, with the underscore part of the property name.
    /// </summary>
    internal class ActivationProductPage_ProductDataGridColumn : ResourcesBindingExtension
    {
        public ActivationProductPage_ProductDataGridColumn()
        {
            this.ResourceKey = "ActivationProductPage_ProductDataGridColumn";
        }
    }
    internal class ActivationProductPage_RestoreProductsBusyIndicatorTitle : ResourcesBindingExtension
    {
        public ActivationProductPage_RestoreProductsBusyIndicatorTitle()
        {
            this.ResourceKey = "ActivationProductPage_RestoreProductsBusyIndicatorTitle";
        }
    }
    /// <summary>
    /// Tasks_CrashDetect_Accelarat, Tasks_CrashDetect_Duration and Tasks_NoMovement_NotAccalerate
    /// each bind their own resource property, spelled exactly as in the key.
    /// </summary>
    internal class Tasks_CrashDetect_Accelarat : ResourcesBindingExtension
    {
        public Tasks_CrashDetect_Accelarat()
        {
            this.ResourceKey = "Tasks_CrashDetect_Accelarat";
        }
    }
    internal class Tasks_CrashDetect_Duration : ResourcesBindingExtension
    {
        public Tasks_CrashDetect_Duration()
        {
            this.ResourceKey = "Tasks_CrashDetect_Duration";
        }
    }
    internal class Tasks_NoMovement_NotAccalerate : ResourcesBindingExtension
    {
        public Tasks_NoMovement_NotAccalerate()
        {
            this.ResourceKey = "Tasks_NoMovement_NotAccalerate";
        }
    }
    /// <summary>
    /// Telemetry_Action, Telemetry_AddReportSend and Telemetry_AddReport are three distinct keys.
    /// </summary>
    internal class Telemetry_Action : ResourcesBindingExtension
    {
        public Telemetry_Action()
        {
            this.ResourceKey = "Telemetry_Action";
        }
    }
    internal class Telemetry_AddReportSend : ResourcesBindingExtension
    {
        public Telemetry_AddReportSend()
        {
            this.ResourceKey = "Telemetry_AddReportSend";
        }
    }
    internal class Telemetry_AddReport : ResourcesBindingExtension
    {
        public Telemetry_AddReport()
        {
            this.ResourceKey = "Telemetry_AddReport";
        }
    }
    /// <summary>
    /// RegionEnter and RegionLeav form a pair of keys, as do Down and Up below, and each side binds
    /// separately.
    /// </summary>
    internal class RegionEnter : ResourcesBindingExtension
    {
        public RegionEnter()
        {
            this.ResourceKey = "RegionEnter";
        }
    }
    internal class RegionLeav : ResourcesBindingExtension
    {
        public RegionLeav()
        {
            this.ResourceKey = "RegionLeav";
        }
    }
    internal class Down : ResourcesBindingExtension
    {
        public Down()
        {
            this.ResourceKey = "Down";
        }
    }
    internal class Up : ResourcesBindingExtension
    {
        public Up()
        {
            this.ResourceKey = "Up";
        }
    }
    /// <summary>
    /// Error_Region and Error_Region_Condition, further down, are distinct keys, so both resource
    /// properties must exist for both bindings to resolve.
    /// </summary>
    internal class Error_Region : ResourcesBindingExtension
    {
        public Error_Region()
        {
            this.ResourceKey = "Error_Region";
        }
    }
    internal class GPSSelect : ResourcesBindingExtension
    {
        public GPSSelect()
        {
            this.ResourceKey = "GPSSelect";
        }
    }
    /// <summary>
    /// DeleteRule is a separate key from Delete above.
    /// </summary>
    internal class DeleteRule : ResourcesBindingExtension
    {
        public DeleteRule()
        {
            this.ResourceKey = "DeleteRule";
        }
    }
    internal class Copy : ResourcesBindingExtension
    {
        public Copy()
        {
            this.ResourceKey = "Copy";
        }
    }
    internal class Conditions_Condition : ResourcesBindingExtension
    {
        public Conditions_Condition()
        {
            this.ResourceKey = "Conditions_Condition";
        }
    }
    internal class Condition_Ttitl : ResourcesBindingExtension
    {
        public Condition_Ttitl()
        {
            this.ResourceKey = "Condition_Ttitl";
        }
    }
    /// <summary>
    /// The seven Event…_Notyfication keys here, plus CheckCondition_Notyfication further down, each
    /// have their own class. Another key of this kind can be used this way only once it has both a
    /// resource property and a class of this form.
    /// </summary>
    internal class EventCrashDetect_Notyfication : ResourcesBindingExtension
    {
        public EventCrashDetect_Notyfication()
        {
            this.ResourceKey = "EventCrashDetect_Notyfication";
        }
    }
    internal class EventLoneWorker_Notyfication : ResourcesBindingExtension
    {
        public EventLoneWorker_Notyfication()
        {
            this.ResourceKey = "EventLoneWorker_Notyfication";
        }
    }
    internal class EventManDown_Notyfication : ResourcesBindingExtension
    {
        public EventManDown_Notyfication()
        {
            this.ResourceKey = "EventManDown_Notyfication";
        }
    }
    internal class EventNoMovement_Notyfication : ResourcesBindingExtension
    {
        public EventNoMovement_Notyfication()
        {
            this.ResourceKey = "EventNoMovement_Notyfication";
        }
    }
    internal class EventRegion_Notyfication : ResourcesBindingExtension
    {
        public EventRegion_Notyfication()
        {
            this.ResourceKey = "EventRegion_Notyfication";
        }
    }
    internal class EventSpeed_Notyfication : ResourcesBindingExtension
    {
        public EventSpeed_Notyfication()
        {
            this.ResourceKey = "EventSpeed_Notyfication";
        }
    }
    internal class EventTelemetry_Notyfication : ResourcesBindingExtension
    {
        public EventTelemetry_Notyfication()
        {
            this.ResourceKey = "EventTelemetry_Notyfication";
        }
    }
    /// <summary>
    /// RuleEditor and Rule_Editor, further down, differ only by the underscore and are two distinct
    /// keys.
    /// </summary>
    internal class RuleEditor : ResourcesBindingExtension
    {
        public RuleEditor()
        {
            this.ResourceKey = "RuleEditor";
        }
    }
    internal class TypeEvent : ResourcesBindingExtension
    {
        public TypeEvent()
        {
            this.ResourceKey = "TypeEvent";
        }
    }
    /// <summary>
    /// ActionPauselTitl, ActionSendTextTitl, ActionSetRadioChanelTitl, ActionTextTitl and
    /// ActionToneTitl end in Titl, while SetReportSettingsTitle below ends in Title. Each key must
    /// be written exactly as it stands.
    /// </summary>
    internal class ActionPauselTitl : ResourcesBindingExtension
    {
        public ActionPauselTitl()
        {
            this.ResourceKey = "ActionPauselTitl";
        }
    }
    internal class ActionSendTextTitl : ResourcesBindingExtension
    {
        public ActionSendTextTitl()
        {
            this.ResourceKey = "ActionSendTextTitl";
        }
    }
    internal class ActionSetRadioChanelTitl : ResourcesBindingExtension
    {
        public ActionSetRadioChanelTitl()
        {
            this.ResourceKey = "ActionSetRadioChanelTitl";
        }
    }
    internal class ActionTextTitl : ResourcesBindingExtension
    {
        public ActionTextTitl()
        {
            this.ResourceKey = "ActionTextTitl";
        }
    }
    internal class ActionToneTitl : ResourcesBindingExtension
    {
        public ActionToneTitl()
        {
            this.ResourceKey = "ActionToneTitl";
        }
    }
    internal class CloseRuleMessage : ResourcesBindingExtension
    {
        public CloseRuleMessage()
        {
            this.ResourceKey = "CloseRuleMessage";
        }
    }
    internal class DuringText : ResourcesBindingExtension
    {
        public DuringText()
        {
            this.ResourceKey = "DuringText";
        }
    }
    internal class SetReportSettingsTitle : ResourcesBindingExtension
    {
        public SetReportSettingsTitle()
        {
            this.ResourceKey = "SetReportSettingsTitle";
        }
    }
    /// <summary>
    /// Action_Error and InvalidAction, further down, are different keys.
    /// </summary>
    internal class Action_Error : ResourcesBindingExtension
    {
        public Action_Error()
        {
            this.ResourceKey = "Action_Error";
        }
    }
    internal class Error_Region_Condition : ResourcesBindingExtension
    {
        public Error_Region_Condition()
        {
            this.ResourceKey = "Error_Region_Condition";
        }
    }
    internal class GroupID : ResourcesBindingExtension
    {
        public GroupID()
        {
            this.ResourceKey = "GroupID";
        }
    }
    internal class String5 : ResourcesBindingExtension
    {
        public String5()
        {
            this.ResourceKey = "String5";
        }
    }
    internal class CheckCondition_Notyfication : ResourcesBindingExtension
    {
        public CheckCondition_Notyfication()
        {
            this.ResourceKey = "CheckCondition_Notyfication";
        }
    }
    /// <summary>
    /// Rule_Info is its own key, separate from Rule, RuleName and both editor keys.
    /// </summary>
    internal class Rule_Info : ResourcesBindingExtension
    {
        public Rule_Info()
        {
            this.ResourceKey = "Rule_Info";
        }
    }
    internal class Rule_Editor : ResourcesBindingExtension
    {
        public Rule_Editor()
        {
            this.ResourceKey = "Rule_Editor";
        }
    }
    internal class MultyTaskLimit : ResourcesBindingExtension
    {
        public MultyTaskLimit()
        {
            this.ResourceKey = "MultyTaskLimit";
        }
    }
    internal class QuerySettings : ResourcesBindingExtension
    {
        public QuerySettings()
        {
            this.ResourceKey = "QuerySettings";
        }
    }
    /// <summary>
    /// Disable and Enable form a pair, and Enabled above is a third key.
    /// </summary>
    internal class Disable : ResourcesBindingExtension
    {
        public Disable()
        {
            this.ResourceKey = "Disable";
        }
    }
    internal class Enable : ResourcesBindingExtension
    {
        public Enable()
        {
            this.ResourceKey = "Enable";
        }
    }
    internal class ActionRalreNexlTitl : ResourcesBindingExtension
    {
        public ActionRalreNexlTitl()
        {
            this.ResourceKey = "ActionRalreNexlTitl";
        }
    }
    /// <summary>
    /// The class name and key contain a Cyrillic letter between RalreNex and Prama. The resource
    /// property must use that same character, because a similar-looking Latin letter or digit is a
    /// different name.
    /// </summary>
    internal class EventRalreNexЗPrama : ResourcesBindingExtension
    {
        public EventRalreNexЗPrama()
        {
            this.ResourceKey = "EventRalreNexЗPrama";
        }
    }
    internal class CanNotSave : ResourcesBindingExtension
    {
        public CanNotSave()
        {
            this.ResourceKey = "CanNotSave";
        }
    }
    internal class InvalidAction : ResourcesBindingExtension
    {
        public InvalidAction()
        {
            this.ResourceKey = "InvalidAction";
        }
    }
    /// <summary>
    /// ActionAddToReport1 through ActionAddToReport5 are five keys with one class each. Each number
    /// binds its own resource property, and a sixth key would need a new class like these.
    /// </summary>
    internal class ActionAddToReport1 : ResourcesBindingExtension
    {
        public ActionAddToReport1()
        {
            this.ResourceKey = "ActionAddToReport1";
        }
    }
    internal class ActionAddToReport2 : ResourcesBindingExtension
    {
        public ActionAddToReport2()
        {
            this.ResourceKey = "ActionAddToReport2";
        }
    }
    internal class ActionAddToReport3 : ResourcesBindingExtension
    {
        public ActionAddToReport3()
        {
            this.ResourceKey = "ActionAddToReport3";
        }
    }
    internal class ActionAddToReport4 : ResourcesBindingExtension
    {
        public ActionAddToReport4()
        {
            this.ResourceKey = "ActionAddToReport4";
        }
    }
    internal class ActionAddToReport5 : ResourcesBindingExtension
    {
        public ActionAddToReport5()
        {
            this.ResourceKey = "ActionAddToReport5";
        }
    }
}
