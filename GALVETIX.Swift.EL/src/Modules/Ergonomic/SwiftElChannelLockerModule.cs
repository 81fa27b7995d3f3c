/*
 * Builds a zone/channel locker from three global variables and three handlers. On a zone/channel
 * status broadcast, one handler records the new zone and channel as the locked pair. A second
 * handler switches the radio back to that pair when all of these hold: the lock is active, both
 * stored values are non-zero, and a pool handler that compares the pair with the current zone and
 * channel did not execute. The recording handler is gated on that second handler not executing. As
 * a result, a switch made by the locker does not overwrite the stored pair.
 */
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Attributes.References;
using GALVETIX.Swift.EL.Conditions.LogicalConditions;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Enums.GlobalVariable;
using GALVETIX.Swift.EL.Extentions.UserDataManagement;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Functions.Mototrbo;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.ElContainers;
using GALVETIX.Swift.EL.Objects.Exceptions.RenderExceptions;
using GALVETIX.Swift.EL.Objects.Validation;
using System;
using System.Xml.Serialization;
using HandlerContainer = GALVETIX.Swift.EL.Objects.ElContainers.SwiftElHandler;

namespace GALVETIX.Swift.EL.Modules.Ergonomic
{
    [XmlType(ChannelLocker)]
    public class SwiftElChannelLockerModule : SwiftElConfigurationModule
    {
        #region Const

        public const string ChannelLocker = "ChannelLocker";

        #endregion

        #region Properties

        [XmlIgnore]
        public override string TypeName => ChannelLocker;

        internal SwiftElGlobalVariable IsActive { get; private set; }

        internal SwiftElGlobalVariable LockedZone { get; private set; }

        internal SwiftElGlobalVariable LockedChannel { get; private set; }

        #endregion

        #region SwiftElConfigurationModule

        internal override SwiftElConfiguration IncludeInternal(SwiftElConfiguration cfg)
        {
            // Inclusion is idempotent: the LockedZone name marks the module as already built. An
            // instance that returns here keeps IsActive, LockedZone and LockedChannel unset.
            if(cfg.GlobalVariables.Contains(CreateStrongName(nameof(LockedZone))))
                return cfg;

            // IsActive is packed as one byte; the zone and channel are big-endian 16-bit values. A
            // stored value of 0 in either one disables the locker's switch.
            IsActive = cfg.GlobalVariables.Add(CreateStrongName(nameof(IsActive)), TPackAlgorithm.Byte);
            LockedZone = cfg.GlobalVariables.Add(CreateStrongName(nameof(LockedZone)), TPackAlgorithm.BeUInt16);
            LockedChannel = cfg.GlobalVariables.Add(CreateStrongName(nameof(LockedChannel)), TPackAlgorithm.BeUInt16);

            // This handler has conditions but no functions. It only matters through the execution
            // test the locker places on it: it matches when the radio already sits on the locked
            // zone and channel.
            var lockerCondition = new HandlerContainer()
            {
                Name = CreateStrongName("lockerConditionHandler"),
                SwiftConditions =
                {
                    LockedZone.ElConEqual(TGlobalVariable.Zone),
                    LockedChannel.ElConEqual(TGlobalVariable.Channel),
                },
            };
            cfg.SwiftHandlersPool.Add(lockerCondition);

            // The locker forces the radio to the stored zone and channel only when it is off that
            // pair. This is the case where lockerCondition did not execute.
            var locker = new HandlerContainer()
            {
                Name = CreateStrongName("lockerHandler"),
                SwiftConditions =
                {
                    IsActive.ElConEqual(true),
                    LockedZone.ElConNotEqual(0),
                    LockedChannel.ElConNotEqual(0),
                    lockerCondition.ElConNotExecuted(),
                },
                SwiftFuns =
                {
                    new SwiftElFuncSetChannelVar()
                    {
                        Zone = LockedZone,
                        Channel = LockedChannel,
                    }
                }
            };
            cfg.SwiftHandlersPool.Add(locker);

            // This handler records the zone and channel from each ChannelZoneBrdcst event as the
            // locked pair. It skips the recording when the locker did not pass its not-executed
            // check, so the locker's own switch is not stored as a new pair.
            var handler = new HandlerContainer()
            {
                Name = CreateStrongName("handler"),
                SwiftConditions =
                {
                    new SwiftElConditionReasonOfEvent()
                    {
                        Operation = SwiftElConditionBaseLogical.SwiftLogicalConditionID.Equal,
                        Reason = EventReason.ChannelZoneBrdcst
                    },
                    locker.ElConNotExecuted()
                },
                SwiftFuns =
                {
                    LockedZone.ElFunSet(TGlobalVariable.Zone),
                    LockedChannel.ElFunSet(TGlobalVariable.Channel),
                }
            };
            cfg.RadioStatusBrdcstHandlers.Add(handler);

            return cfg;
        }

        /// <summary>
        /// If the configuration has no module under the ChannelLocker key, a new instance bound to
        /// cfg is built and included. Otherwise the registered module is cast and returned, which
        /// throws InvalidCastException if that entry has another type.
        /// </summary>
        internal static SwiftElChannelLockerModule GetIncludedInstance(SwiftElConfiguration cfg)
        {
            SwiftElChannelLockerModule module;

            if (!cfg.Modules.Contains(ChannelLocker))
            {
                module = new SwiftElChannelLockerModule() { Configuration = cfg };
                module.IncludeInternal(cfg);
            }
            else
            {
                module = (SwiftElChannelLockerModule)cfg.Modules[ChannelLocker];
            }

            return module;
        }

        #endregion
    }
}
