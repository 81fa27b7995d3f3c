/*
 * Holds one geo-roaming rule that ties a region name and/or a beacon range to a radio zone and
 * channel. Setters raise PropertyChanged, and for the channel and region they also raise Validated
 * with a check of the new value. IncludeInternal turns the rule into at most two handlers, one
 * fired on entering the region and one on a beacon change. Unless region events have priority,
 * extra conditions keep the two handlers from both firing. Validate checks the contents only when
 * TryGetConfiguration succeeds for this rule; otherwise it reports that failure.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Annotations;
using GALVETIX.Swift.EL.Attributes.References;
using GALVETIX.Swift.EL.Modules.Bcon;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.ElContainers;
using GALVETIX.Swift.EL.Objects.EventArgs;
using GALVETIX.Swift.EL.Objects.Validation;

namespace GALVETIX.Swift.EL.Modules.GeoRoaming
{
    public class SwiftElGeoRoamingRule : INotifyPropertyChanged, ISwiftElValidable, IElParent, IElChild
    {
        #region Events

        public event SwiftElValidationEventHandler Validated;

        private void OnValidated(ValidationInfo info)
        {
            Validated?.Invoke(this, new SwiftElValidationEventArgs(info));
        }

        #endregion // Events

        public SwiftElGeoRoamingRule()
        {
            // Assigning through the property, not the field, attaches the change handler and the
            // parent link from the start.
            Beacons = new BeaconsRange();
        }

        #region Internal Fields

        private ushort m_radioZone, m_radioChannel;
        private string m_region;
        private BeaconsRange m_beacons;

        #endregion // Internal Fields

        #region Serialize Fields

        [XmlAttribute]
        public ushort RadioZone
        {
            get { return m_radioZone; }
            // Unlike the channel and region, a zone change raises no Validated event.
            set { if (m_radioZone != value) { m_radioZone = value; OnPropertyChanged(); } }
        }
        
        [XmlAttribute]
        public ushort RadioChannel
        {
            get { return m_radioChannel; }
            set
            {
                if (m_radioChannel != value)
                {
                    m_radioChannel = value;
                    OnPropertyChanged();
                    // Validation runs only on a real change, after listeners have seen the new
                    // value.
                    OnValidated(MOTOtrbo.ValidateChannel(nameof(RadioChannel), m_radioChannel));
                }
            }
        }

        [XmlAttribute]
        [RegionReference]
        public string Region
        {
            get { return m_region; }
            set
            {
                if (m_region != value)
                {
                    m_region = value;
                    OnPropertyChanged();
                    OnValidated(ValidatePropRegion());
                }
            }
        }
        /// <summary>
        /// An empty or null region counts as no region, which also gates region handling in
        /// IncludeInternal and Validate.
        /// </summary>
        internal bool ShouldSerializeRegion() { return !String.IsNullOrEmpty(m_region);}

        public BeaconsRange Beacons
        {
            get { return m_beacons; }
            set
            {
                // The old range is unhooked and orphaned first, so it stops forwarding its changes
                // to this rule.
                if (!ReferenceEquals(m_beacons, value))
                {
                    if (m_beacons != null)
                    {
                        m_beacons.PropertyChanged -= BeaconsOnPropertyChanged;
                        m_beacons.SetParent(null);
                    }

                    m_beacons = value;
                    m_beacons.PropertyChanged += BeaconsOnPropertyChanged;
                    m_beacons.SetParent(this);
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Beacons are written and acted on only when IsEmpty and IsAny both return false.
        /// </summary>
        public bool ShouldSerializeBeacons() { return Beacons != null && !Beacons.IsEmpty() && !Beacons.IsAny();}

        #endregion // Serialize Fields

        #region Include

        internal void IncludeInternal(SwiftElConfiguration cfg, GeoRoamingEventPriority eventPriority, SwiftElUnknownLocationRoamingRule unknownLocationRule,
            SwiftElRegionsCoreModule regionsCoreModule, SwiftElBconModule bconModule, Action<SwiftElHandler, ushort, ushort> channelSetter)
        {
            if (ShouldSerializeRegion())
            {
                // For example, region "North" gives the handler name
                // "GeoRoaming.RegionRoaming.North".
                var regionHandler = new SwiftElHandler {Name = "GeoRoaming.RegionRoaming." + m_region};
                channelSetter(regionHandler, m_radioZone, m_radioChannel);

                // If region events don't take priority and a beacon module exists, the region
                // handler fires only while no beacons are present.
                if (eventPriority != GeoRoamingEventPriority.Regions && bconModule != null)
                    regionHandler.SwiftConditions.Add(bconModule.ElConHasntBeacons());
                cfg.SwiftHandlersPool.Add(regionHandler);
                regionsCoreModule.RegisterEnteringEvent(cfg, m_region, regionHandler);

                // The handler is registered with the unknown-location rule, and the beacon handler
                // is registered the same way below.
                unknownLocationRule.RegisterRegionRule(regionHandler);
            }

            if (ShouldSerializeBeacons())
            {
                var beaconHandler = new SwiftElHandler {Name = "GeoRoaming.BeaconRoaming." + m_beacons.GetNameString()};
                // The beacon handler acts only while beacons are present; both handlers get the
                // same zone and channel.
                beaconHandler.SwiftConditions.Add(bconModule.ElConHasBeacons());
                channelSetter(beaconHandler, m_radioZone, m_radioChannel);

                // The range receives the module's BeaconMajor and BeaconMinor values along with
                // the handler to fill in.
                m_beacons.Include(bconModule.BeaconMajor, bconModule.BeaconMinor, beaconHandler);
                // The mirror of the region handler's condition: without region priority, beacons
                // switch channels only when outside all regions.
                if (eventPriority != GeoRoamingEventPriority.Regions)
                    beaconHandler.SwiftConditions.Add(regionsCoreModule.ElConOutsideAllRegionsDetected());

                cfg.SwiftHandlersPool.Add(beaconHandler);
                bconModule.AddChangeEvent(cfg, beaconHandler);
                unknownLocationRule.RegisterBeaconRule(beaconHandler);
            }
        }

        #endregion // Include

        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion // INotifyPropertyChanged

        private void BeaconsOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // Any change inside the range re-validates the whole range and is re-raised as a
            // change of Beacons.
            OnValidated(m_beacons.Validate());
            OnPropertyChanged(nameof(Beacons));
        }



        #region Validation

        private ValidationPropertyInfo ValidatePropRegion()
        {
            // Having no region is valid, so no reference lookup is done.
            if (!ShouldSerializeRegion()) return new ValidationPropertyInfo(nameof(Region), ValidationResults.Success);
            return SwiftElValidationHelper.ValidateRegionRef(this, nameof(Region), m_region);
        }

        public ValidationObjectInfo Validate()
        {
            // The result starts as NotValidated, and each check below adds a nested result to it.
            var result = new ValidationObjectInfo(this, ValidationResults.NotValidated);
            SwiftElConfiguration cfg;
            var getCfgResult = this.TryGetConfiguration(out cfg);
            if (getCfgResult.IsValidly)
            {
                result.NestedValidation(MOTOtrbo.ValidateChannel(nameof(RadioChannel), m_radioChannel));

                if (ShouldSerializeRegion())
                {
                    // Module dependencies are checked only for the parts this rule actually uses.
                    result.NestedValidation(SwiftElGeoRoamingModule.ValidateRegionsDependency(cfg));
                    result.NestedValidation(ValidatePropRegion());
                }

                if (ShouldSerializeBeacons())
                {
                    result.NestedValidation(SwiftElGeoRoamingModule.ValidateBconDependency(cfg));
                    result.NestedValidation(m_beacons.Validate(cfg));
                }
            }
            else result.NestedValidation(getCfgResult);

            return result;
        }

        #endregion // Validation

        #region IElChild

        /// <summary>
        /// Set by SetParent, which the Beacons setter calls on the ranges it holds; this class
        /// never sets its own parent.
        /// </summary>
        private IElParent m_parent;
        public IElParent GetParent() { return m_parent; }

        public void SetParent(IElParent parent) { m_parent = parent; }
        #endregion // IElChild
    }
}
