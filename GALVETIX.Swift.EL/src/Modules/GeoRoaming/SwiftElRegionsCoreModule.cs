/*
 * Detects which configured region the radio is in and turns raw detections into debounced enter
 * and leave events. On each region event, UserVariable1 is reset to UnknownRegionId, and every
 * registered region's inspector writes its number there when the radio is inside. The timer
 * starter compares the result with DetectedRegion and, on a change, stores it and restarts the
 * timer with the guard interval. When the timer fires it puts the new region in UserVariable1 and
 * the previous CurrentRegion in UserVariable2. It runs the registered event handlers, which
 * compare those two, and then commits DetectedRegion to CurrentRegion. IncludeInternal must run
 * before any Register method.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Annotations;
using GALVETIX.Swift.EL.Attributes.References;
using GALVETIX.Swift.EL.Conditions;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Enums.GlobalVariable;
using GALVETIX.Swift.EL.Extentions;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.Exceptions.RenderExceptions;
using GALVETIX.Swift.EL.Objects.Validation;
using HandlerContainer = GALVETIX.Swift.EL.Objects.ElContainers.SwiftElHandler;
using GALVETIX.Swift.EL.Extentions.UserDataManagement;
using GALVETIX.Swift.EL.Conditions.LogicalConditions;
using GALVETIX.Swift.EL.Objects.ElContainers;

namespace GALVETIX.Swift.EL.Modules.GeoRoaming
{
    [XmlType(RegionsCore)]
    public class SwiftElRegionsCoreModule : SwiftElConfigurationModule
    {
        #region Const

        public const string RegionsCore = "RegionsCore";

        /// <summary>
        /// Region numbers start at 1, so 0 means the radio is in no known region.
        /// </summary>
        public const ushort UnknownRegionId = 0;

        public const ushort GuardIntervalDefault = 20, GuardIntervalMin = 2, GuardIntervalMax = UInt16.MaxValue;

        #endregion

        #region Fields

        /// <summary>
        /// The interval is entered in seconds and stored in milliseconds. The default of 20 is kept
        /// as 20000, and the largest value, 65535, becomes 65535000, which still fits in a uint.
        /// </summary>
        private uint m_guardInterval = GuardIntervalDefault * 1000;

        #endregion

        #region Properties
        [XmlIgnore]
        public override string TypeName => RegionsCore;

        [XmlAttribute]
        public ushort GuardInterval
        {
            get { return (ushort)(m_guardInterval / 1000); }
            set
            {
                m_guardInterval = value * 1000u;
                OnPropertyChanged(nameof(GuardInterval));
            }
        }

        internal SwiftElGlobalVariable DetectedRegion { get; private set; }

        internal SwiftElGlobalVariable CurrentRegion { get; private set; }

        /// <summary>
        /// This is true once the debounced-in detection says the radio is outside every region. It
        /// is not set at start, because DetectedRegion starts at 65535.
        /// </summary>
        internal SwiftElConditionGlobalLogical ElConOutsideAllRegionsDetected()
        {
            return DetectedRegion.ElConEqual(UnknownRegionId);
        }

        #endregion

        #region Events

        private HandlerContainer m_regionsEvent;
        private HandlerContainer m_timerStarter;
        private HandlerContainer m_timer;

        /// <summary>
        /// Offset 1 places region inspectors after the UserVariable1 reset and before the timer
        /// starter. Offset 2 places event handlers after the two user-variable copies and before
        /// CurrentRegion is overwritten. Each insert goes to the same index, so later registrations
        /// run ahead of earlier ones.
        /// </summary>
        private const byte c_regionEventFunOffset = 1;
        private const byte c_timeirHandlerFunOffset = 2;

        #endregion

        #region User Methods

        internal void RegisterEnteringEvent(SwiftElConfiguration cfg, string region, HandlerContainer handler)
        {
            var regionNumber = RegionInspectorHandler(cfg, region, m_regionsEvent);

            // Entering means the new region (UserVariable1) is this region and the previous one
            // (UserVariable2) is not.
            handler.SwiftConditions.Add(TGlobalVariable.UserVariable1.ElConEqual(regionNumber));
            handler.SwiftConditions.Add(TGlobalVariable.UserVariable2.ElConNotEqual(regionNumber));

            m_timer.SwiftFuns.Insert(c_timeirHandlerFunOffset, handler.ElFunExecute());
        }

        internal void RegisterEnteringAnyEvent(HandlerContainer handler)
        {
            // This fires whenever the committed region is any known region, including a move from
            // one region straight to another.
            handler.SwiftConditions.Add(TGlobalVariable.UserVariable1.ElConNotEqual(UnknownRegionId));
            m_timer.SwiftFuns.Insert(c_timeirHandlerFunOffset, handler.ElFunExecute());
        }

        internal void RegisterLeavingEvent(SwiftElConfiguration cfg, string region, HandlerContainer handler)
        {
            var regionNumber = RegionInspectorHandler(cfg, region, m_regionsEvent);

            handler.SwiftConditions.Add(TGlobalVariable.UserVariable1.ElConNotEqual(regionNumber));
            handler.SwiftConditions.Add(TGlobalVariable.UserVariable2.ElConEqual(regionNumber));

            m_timer.SwiftFuns.Insert(c_timeirHandlerFunOffset, handler.ElFunExecute());
        }

        internal void RegisterLeavingAllEvent(HandlerContainer handler)
        {
            // Leaving all regions means the new value is 0 and the previous one was a real region.
            // Excluding 65535 stops a false leave on the first commit after start, when
            // CurrentRegion still holds its start value.
            handler.SwiftConditions.Add(TGlobalVariable.UserVariable1.ElConEqual(UnknownRegionId));
            handler.SwiftConditions.Add(TGlobalVariable.UserVariable2.ElConNotEqual(UnknownRegionId));
            handler.SwiftConditions.Add(TGlobalVariable.UserVariable2.ElConNotEqual(UInt16.MaxValue));

            m_timer.SwiftFuns.Insert(c_timeirHandlerFunOffset, handler.ElFunExecute());
        }

        private ushort RegionInspectorHandler(SwiftElConfiguration cfg, string region, HandlerContainer regionsEvent)
        {
            // The inspector is built only once per region name; later registrations for the same
            // region reuse it and only get its number.
            var regionNumber = GetRgionNumber(cfg, region);

            var regionHndlrName = CreateStrongName(region + ".Inspector");
            if (cfg.SwiftHandlersPool.IndexOf(regionHndlrName) == -1)
            {
                var regionHndlr = new HandlerContainer()
                {
                    Name = regionHndlrName,

                    SwiftConditions =
                    {
                        new SwiftElConditionRegion()
                        {
                            Region = region,
                            Condition = RegionConditions.In,
                        }
                    },

                    SwiftFuns =
                    {
                        TGlobalRWVariable.UserVariable1.ElFunSet(regionNumber)
                    }
                };

                cfg.SwiftHandlersPool.Add(regionHndlr);
                // With functions run in list order, when the radio is inside several regions the
                // inspector that runs last sets UserVariable1. That is the one for the earliest
                // registered region.
                regionsEvent.SwiftFuns.Insert(c_regionEventFunOffset, regionHndlr.ElFunExecute());
            }
            return regionNumber;
        }

        private ushort GetRgionNumber(SwiftElConfiguration cfg, string region)
        {
            // Polygonal regions are numbered first and radial regions follow them. For example,
            // with 3 polygonal regions, radial index 1 becomes index 4 and region number 5.
            var index = cfg.PolygonalRegions.IndexOf(region);
            if (index == -1)
            {
                index = cfg.RadialRegions.IndexOf(region);
                if (index == -1)
                    throw new WrongReferenceRenderException(this, $@"Region ""{region}"" not found");

                index = cfg.PolygonalRegions.Count + index;
            }

            // The index is capped below 65535, so the returned number (index + 1) fits in a
            // ushort.
            if (index >= UInt16.MaxValue)
                throw new RenderException(this, $"Exceed maximum regions count {UInt16.MaxValue}");

            return (ushort)(index + 1);
        }

        #endregion

        #region SwiftElConfigurationModule

        internal override SwiftElConfiguration IncludeInternal(SwiftElConfiguration cfg)
        {
            var currentRegionsVarName = CreateStrongName("CurrentRegion");
            // CurrentRegion's name marks the module as included. A later call returns here, so a
            // new GuardInterval does not change the restart interval already built into the timer
            // starter.
            if (cfg.GlobalVariables.IndexOf(currentRegionsVarName) != -1)
                return cfg;

            CurrentRegion = cfg.GlobalVariables.Add(currentRegionsVarName, TPackAlgorithm.BeUInt16);
            // Both variables start at 65535, which differs from UnknownRegionId. The first region
            // event therefore always counts as a change and starts the timer, even when the radio
            // is in no region.
            cfg.SwiftStartHandlers.Add(CurrentRegion.ElFunSet(UInt16.MaxValue));

            DetectedRegion = cfg.GlobalVariables.Add(CreateStrongName("DetectedRegion"), TPackAlgorithm.BeUInt16);
            cfg.SwiftStartHandlers.Add(DetectedRegion.ElFunSet(UInt16.MaxValue));

            m_timer = Timer(cfg, CurrentRegion, DetectedRegion);
            m_timerStarter = TimerStarter(cfg, DetectedRegion, m_timer, m_guardInterval);

            // The region handler resets UserVariable1 to 0 first; region inspectors are inserted
            // after the reset and before the timer starter, which runs last.
            m_regionsEvent = new HandlerContainer()
            {
                Name = CreateStrongName("m_regionsEvent"),

                SwiftFuns =
                {
                    TGlobalRWVariable.UserVariable1.ElFunSet(UnknownRegionId),
                    m_timerStarter.ElFunExecute(),
                }
            };

            cfg.SwiftRegionHandlers.Add(m_regionsEvent);

            return cfg;
        }

        /// <summary>
        /// The order of the functions matters: both user variables must be filled before the
        /// handlers inserted at offset 2 read them. CurrentRegion is overwritten only after those
        /// handlers have run.
        /// </summary>
        private HandlerContainer Timer(SwiftElConfiguration cfg, SwiftElGlobalVariable currentRegion, SwiftElGlobalVariable detectedRegion)
        {
            var timer = new HandlerContainer()
            {
                Name = CreateStrongName("timer"),

                SwiftFuns =
                    {
                        TGlobalRWVariable.UserVariable1.ElFunSet(DetectedRegion),
                        TGlobalRWVariable.UserVariable2.ElFunSet(CurrentRegion),
                        currentRegion.ElFunSet(detectedRegion),
                    }
            };

            cfg.SwiftHandlersPool.Add(timer);

            return timer;
        }

        /// <summary>
        /// Each change in the raw detection restarts the timer. CurrentRegion is therefore
        /// committed only after the detected region has stayed the same for the full guard
        /// interval.
        /// </summary>
        private HandlerContainer TimerStarter(SwiftElConfiguration cfg,
            SwiftElGlobalVariable detectedRegion, HandlerContainer timer, uint guardInterval)
        {
            var timerStarter = new HandlerContainer()
            {
                Name = CreateStrongName("timerStarter"),

                SwiftConditions =
                    {
                        TGlobalVariable.UserVariable1.ElConNotEqual(detectedRegion),
                    },

                SwiftFuns =
                    {
                        detectedRegion.ElFunSet(TGlobalVariable.UserVariable1),
                        timer.ElFunRestart(guardInterval),
                    }
            };

            cfg.SwiftHandlersPool.Add(timerStarter);

            return timerStarter;
        }

        public static SwiftElRegionsCoreModule GetInstance(SwiftElConfiguration cfg)
        {
            return (SwiftElRegionsCoreModule)cfg.Modules[RegionsCore];
        }

        public static bool CheckInstance(SwiftElConfiguration cfg)
        {
            return cfg.Modules.Contains(RegionsCore);
        }

        /// <summary>
        /// The guard interval is written before IncludeInternal, so it reaches the timer starter on
        /// the first inclusion. An existing module gets the new value in its property but keeps its
        /// built handlers.
        /// </summary>
        [NotNull]
        internal static SwiftElRegionsCoreModule GetIncludedInstance(SwiftElConfiguration cfg, ushort guardInterval)
        {
            SwiftElRegionsCoreModule module;

            if (cfg.Modules.Contains(RegionsCore))
            {
                module = (SwiftElRegionsCoreModule)cfg.Modules[RegionsCore];
            }
            else
            {
                module = new SwiftElRegionsCoreModule() { Configuration = cfg };
            }

            module.GuardInterval = guardInterval;
            module.IncludeInternal(cfg);

            return module;
        }

        #endregion
    }
}
