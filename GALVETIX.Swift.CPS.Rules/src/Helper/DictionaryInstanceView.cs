/*
 * Holds two static lookup tables keyed by the display names shown in lists of events, conditions
 * and actions. One table maps a name to a view type name and the other maps it to a model type
 * name. Both are plain string dictionaries filled at type initialization, and keys are compared
 * with the default case-sensitive comparer.
 */
using System.Collections.Generic;

namespace GALVETIX.Swift.CPS.Rules.Helper
{
    /// <summary>
    /// This class for display the name show in list we change name show. 
    /// </summary>
    public static class DictionaryInstanceView
    {
        /// <summary>
        /// Maps each display name to a string naming a view type. Several names share one value:
        /// "Region Input-Output" and "Region Border Crossed" both map to "Prototype.RegionEvent",
        /// and "Crash Detect", "No Movement", "Lone Worker" and "Telemetry" all map to "Prototype".
        /// The mapping therefore cannot be inverted to recover a single name. The initializer adds
        /// each key with Add, so a repeated key would throw when the class is first used.
        /// </summary>
        public static readonly Dictionary<string, string> eventsDict = new Dictionary<string, string>
        {
            { "Add to report", "GALVETIX.Swift.CPS.Rules.View.ActionAddToReport" },
            { "IBEACON founded", "GALVETIX.Swift.CPS.Rules.View.BeaconPresenceCondition" },
            { "IBEACON's ID Filter", "GALVETIX.Swift.CPS.Rules.View.BeaconCondition"},
            { "Check Condition", "PeriodicCheckCondition" },
            { "Region Input-Output", "Prototype.RegionEvent"},
            { "Region Border Crossed", "Prototype.RegionEvent" },
            { "Man Down", "Prototype.AccelerometrEvent"},
            { "Speed Limit", "Prototype.SpeedEvent"},
            { "Playback Tone on Radio", "GALVETIX.Swift.CPS.Rules.Actions"},
            { "Display Text on Radio", "GALVETIX.Swift.CPS.Rules.ActionsText"},
            { "Set Radio Channel", "GALVETIX.Swift.CPS.Rules.ActionsSetRadionChanel"},
            { "Send Text", "GALVETIX.Swift.CPS.Rules.View.ActionsSendText" },
            { "Presence in Radial Region", "GALVETIX.Swift.CPS.Rules.RadialRegionRadiusCondition" },
            { "Presence in Region" ,"GALVETIX.Swift.CPS.Rules.RegionCondition"},
            { "Pause", "GALVETIX.Swift.CPS.Rules.View.Pause"},
            { "Send Alarm to RalreNex", "GALVETIX.Swift.CPS.Rules.View.SendEmergancyRALNENEX" },
            { "Crash Detect", "Prototype"},
            { "No Movement", "Prototype"},
            { "Lone Worker", "Prototype"},
            { "Telemetry", "Prototype"},
            { "Set Report Settings", "GALVETIX.Swift.CPS.Rules.View.ActionGPS"},
            { "Bit Coints", "GALVETIX.Swift.CPS.Rules.View.ActionGPS"}
        };

        /// <summary>
        /// Maps display names to model type names. Its keys are not the same set as in eventsDict:
        /// it adds "IBEACON losted", "IBEACON" and "Activate Alarm on Radio", and it has no "Bit
        /// Coints". A name taken from one table can therefore be missing here, where the indexer
        /// throws KeyNotFoundException and TryGetValue returns false.
        /// </summary>
        public static readonly Dictionary<string, string> AllInstanceOfModels = new Dictionary<string, string>
        {
            { "Add to report", "GALVETIX.Swift.EL.Objects.Decorator.Actions.DecoratorAddToReportAction" },
            { "IBEACON founded", "GALVETIX.Swift.EL.Objects.Decorator.Condition.BeaconsPresenceCondition" },
            { "IBEACON losted", "GALVETIX.Swift.EL.Objects.Decorator.Condition.BeaconsPresenceCondition" },
            { "IBEACON's ID Filter", "GALVETIX.Swift.EL.Objects.Decorator.Condition.BeaconsCondition"},
            { "IBEACON", "GALVETIX.Swift.EL.Objects.Decorator.Events.DecoratorBitCointsEvent" },
            { "Check Condition", "GALVETIX.Swift.EL.Objects.Decorator.PeriodicCheckCondition" },
            { "Region Input-Output", "GALVETIX.Swift.EL.Objects.Decorator.DecoratorRegionInputEvent"},
            { "Region Border Crossed", "GALVETIX.Swift.EL.Objects.Decorator.DecoratorRegionEvent" },
            { "Man Down", "GALVETIX.Swift.EL.Objects.Decorator.DecoratorAccelerometerEvent"},            
            { "Speed Limit", "GALVETIX.Swift.EL.Objects.Decorator.DecoratorSpeedEvent"},
            { "Playback Tone on Radio", "GALVETIX.Swift.EL.Objects.Decorator.DecoratorToneAction"},
            { "Display Text on Radio", "GALVETIX.Swift.EL.Objects.Decorator.DecoratorTextDisplayAction"},
            { "Set Radio Channel", "GALVETIX.Swift.EL.Objects.Decorator.DecoratorSetRadioChannelAction"},
            { "Send Text", "GALVETIX.Swift.EL.Objects.Decorator.DecoratorSendTextMessageAction" },
            { "Presence in Radial Region", "GALVETIX.Swift.EL.Objects.Decorator.RadialRegionRadiusCondition" },
            { "Presence in Region" ,"GALVETIX.Swift.EL.Objects.Decorator.RegionCondition"},
            { "Pause", "GALVETIX.Swift.EL.Objects.Decorator.Actions.DecoratorPauseAction"},
            { "Send Alarm to RalreNex", "GALVETIX.Swift.EL.Objects.Decorator.Actions.DecoratorSendEmergancyRALNENEX" },
            { "Activate Alarm on Radio", "GALVETIX.Swift.EL.Objects.Decorator.Actions.DecoratorSendEmergancyMot" },
            { "Crash Detect", "GALVETIX.Swift.EL.Objects.Decorator.Events.DecoratorCrashDetectEvent"},
            { "No Movement", "GALVETIX.Swift.EL.Objects.Decorator.Events.DecoratorNoMovementEvent"},
            { "Lone Worker", "GALVETIX.Swift.EL.Objects.Decorator.Events.DecoratorLoneWorkerEvent"},
            { "Telemetry", "GALVETIX.Swift.EL.Objects.Decorator.Events.DecoratorTelemetryEvent"},
            { "Set Report Settings", "GALVETIX.Swift.EL.Objects.Decorator.Actions.DecoratorGPSAction"}
        };
    }
}
