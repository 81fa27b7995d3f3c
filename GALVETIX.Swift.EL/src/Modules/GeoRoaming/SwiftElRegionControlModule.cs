/*
 * Starts an action when the radio enters or leaves a named region, using the shared regions core
 * for region detection. Including the module adds the conditions of the action's first time step
 * and includes the action. It then creates a pool handler that starts the action. The core adds
 * the enter or leave conditions to that handler and calls it from its debounced region timer. The
 * Region setter and Validate both check that the region reference resolves.
 */
using System;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Attributes.References;
using GALVETIX.Swift.EL.Objects.ElContainers;
using GALVETIX.Swift.EL.Objects.Validation;

namespace GALVETIX.Swift.EL.Modules.GeoRoaming
{
    [XmlType(RegionControl)]
    public class SwiftElRegionControlModule : SwiftElEventModule
    {
        #region Const

        public const string RegionControl = "RegionControl";

        #endregion

        #region Fields

        private RegionEvents m_regionEvent = RegionEvents.Entering;

        private string m_region = String.Empty;

        #endregion

        #region Properties

        [XmlIgnore]
        public override string TypeName => RegionControl;

        [XmlAttribute]
        [RegionReference]
        public string Region
        {
            get { return m_region; }
            set
            {
                // Null and unchanged values are ignored, so change and validation notifications
                // fire only on a real change.
                if (!m_region.Equals(value) && value != null)
                {
                    m_region = value;
                    OnPropertyChanged(nameof(Region));

                    OnValidated(SwiftElValidationHelper.ValidateRegionRef(this, nameof(Region), m_region));
                }
            }
        }

        [XmlAttribute]
        public RegionEvents RegionEvent
        {
            get { return m_regionEvent; }
            set
            {
                m_regionEvent = value;
                OnPropertyChanged(nameof(RegionEvent));
            }
        }

        #endregion

        #region NodeBase

        public override ValidationObjectInfo Validate(SwiftElConfiguration configuration)
        {
            var validInfo = base.Validate(configuration);

            validInfo.NestedValidation(SwiftElValidationHelper.ValidateRegionRef(this, nameof(Region), m_region));

            return validInfo;
        }

        #endregion

        #region SwiftElEventModule

        internal override SwiftElConfiguration IncludeInternal(SwiftElConfiguration cfg)
        {
            // The regions core must already be registered under its key, because GetInstance only
            // casts cfg.Modules[RegionsCore].
            var regionCore = SwiftElRegionsCoreModule.GetInstance(cfg);

            // Only TimeSteps[0] is read, so the action needs at least one time step.
            IncludeConditions(cfg, Action.TimeSteps[0].Conditions);
            Action.IncludeInternal(cfg);

            // The starter handler starts with no conditions. RegisterEnteringEvent or
            // RegisterLeavingEvent adds the region comparison to it and queues it on the core's
            // timer.
            var actionStarter = new HandlerContainer() { Name = CresteStrongName("actionStarter") };
            cfg.SwiftHandlersPool.Add(actionStarter);
            Action.Start(actionStarter);

            switch (m_regionEvent)
            {
                case RegionEvents.Leaving:
                    regionCore.RegisterLeavingEvent(cfg, Region, actionStarter);
                    break;

                case RegionEvents.Entering:
                    regionCore.RegisterEnteringEvent(cfg, Region, actionStarter);
                    break;

                // Any RegionEvents value other than Leaving or Entering stops rendering with
                // ArgumentOutOfRangeException.
                default:
                    throw new ArgumentOutOfRangeException();
            }

            return cfg;
        }

        #endregion
    }
}
