/*
 * Builds a sudden-acceleration detector on one accelerometer axis, which starts the module's
 * action. A pooled handler fires when the chosen axis reading is beyond Threshold while the
 * action's timeline state is 0. It then sets that state to 1 and is handed to Action.Start. An
 * accelerometer handler, gated on a GPS fix and non-zero speed, runs the pooled handler and,
 * depending on whether it ran, goes on to stop the action. An optional third handler shows the
 * axis value on the display.
 */
using System;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Conditions;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Enums.GlobalVariable;
using GALVETIX.Swift.EL.Extentions.UserDataManagement;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Functions.Mototrbo;
using GALVETIX.Swift.EL.Functions.TreceEventFunctions;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.ElContainers;

namespace GALVETIX.Swift.EL.Modules.Safety
{
    public class SwiftElSafeDrivingModule: SwiftElEventModule, IEnableDebugOutput
    {
        private Axes m_axis;
        /// <summary>
        /// Default bound of 27 until the Threshold attribute is set; it is applied on both the
        /// positive and the negative side of the chosen axis.
        /// </summary>
        private byte m_threshold = 27;
        /// <summary>
        /// Underlying values 0 to 2; any other value cast into Axis makes IncludeInternal throw.
        /// </summary>
        public enum Axes { X = 0, Y = 1, Z = 2 }

        public const string SafeDriving = @"SafeDriving";
        private bool m_enableDebugOutput;

        public override string TypeName
        {
            get { return SafeDriving; }
        }

        [XmlAttribute]
        public Axes Axis
        {
            get { return m_axis; }
            set
            {
                if (m_axis == value) return;
                m_axis = value;
                OnPropertyChanged(@"Axis");
            }
        }

        [XmlAttribute]
        public byte Threshold
        {
            get { return m_threshold; }
            set
            {
                if (m_threshold == value) return;
                m_threshold = value;
                OnPropertyChanged(@"Threshold");
            }
        }

        [XmlAttribute]
        public bool EnableDebugOutput
        {
            get { return m_enableDebugOutput; }
            set
            {
                if (m_enableDebugOutput == value) return;
                m_enableDebugOutput = value;
                OnPropertyChanged(@"EnableDebugOutput");
            }
        }
        
        public override bool CanTraceState()
        {
            return true;
        }

        internal override SwiftElConfiguration IncludeInternal(SwiftElConfiguration cfg)
        {
            // Traced before anything is included, recording the SafeDriving extended event for
            // this module.
            TraceEvent(new SwiftElFuncTraceExtendedEvent {Event = SwiftElFuncTraceExtendedEvent.ExtendedEvents.SafeDriving});

            // Must come first, because the next line looks up the action's TimelineState in
            // cfg.GlobalVariables, and both handlers read or write that state.
            Action.IncludeInternal(cfg);

            var state = cfg.GlobalVariables[Action.TimelineState];

            TGlobalVariable axis;
            // Maps the setting to the matching acceleration global; a value outside X, Y and Z,
            // such as (Axes)5, reaches the default branch and throws.
            switch (m_axis)
            {
                case Axes.X:
                    axis = TGlobalVariable.AccelerationX;
                    break;
                case Axes.Y:
                    axis = TGlobalVariable.AccelerationY;
                    break;
                case Axes.Z:
                    axis = TGlobalVariable.AccelerationZ;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(@"Axis", m_axis, "Unknown parameter");
            }

            // m_threshold - 1u is computed in uint, so its complement is the 32-bit pattern of
            // minus the threshold: 27 - 1 = 26, and ~26 = 0xFFFFFFE5, which is -27. Read as
            // unsigned, readings from 27 up to 0xFFFFFFE5 pass, which admits +27 and above and -27
            // and below. Readings from -26 to 26 are rejected. Threshold 0 gives 0 - 1u =
            // 0xFFFFFFFF, inverted to 0. Testing the state for 0 and then setting it to 1 stops
            // repeat firing until the state is 0 again.
            var handler = new SwiftElHandler
            {
                Name = CresteStrongName(SafeDriving),
                SwiftConditions = 
                { 
                    state.ElConEqual((SwiftElParam)0u),
                    axis.ElConGreaterOrEqual(m_threshold),
                    axis.ElConLessOrEqual(~(m_threshold - 1u))
                },
                SwiftFuns =
                {
                    state.ElFunSet(1)
                }
            };
            // Passed to Action.Start and then pooled, so the stop handler below can execute it by
            // reference.
            Action.Start(handler);
            cfg.SwiftHandlersPool.Add(handler);

            // Checked on accelerometer events with a GPS fix and non-zero speed. It executes the
            // pooled handler, and the HandlerHasNotExecuted prerequisite decides whether the
            // following ElFunStop is reached. So stopping the action depends on whether a sudden
            // acceleration was detected in that same pass.
            var stop = new SwiftElHandler
            {
                Name = CresteStrongName(@"Acc"),
                SwiftConditions =
                {
                    TGlobalVariable.GpsStatus.ElConGreater(0),
                    TGlobalVariable.Speed.ElConGreater(0)
                },
                SwiftFuns =
                {
                    handler.ElFunExecute(PrerequisiteToContinue.HandlerHasNotExecuted),
                    Action.ElFunStop()
                }
            };
            cfg.SwiftAccelerometerHandlers.Add(stop);

            // Only when EnableDebugOutput is set, a condition-free accelerometer handler prints
            // debug output and shows the axis value under a header in display regions 2 and 3.
            if (m_enableDebugOutput)
            {
                cfg.SwiftAccelerometerHandlers.Add(new SwiftElHandler
                {
                    SwiftFuns =
                    {
                        SwiftElConfigurationModule.PrintElDebug,
                        @"Sudden Accel.".ElFunDisplayHdr(TDisplayTextRegion.Region2),
                        axis.ElFunDisplay(TDisplayTextRegion.Region3, 10, "Acc. THLD: %d"),
                    }
                });
            }

            return cfg;
        }
    }
}
