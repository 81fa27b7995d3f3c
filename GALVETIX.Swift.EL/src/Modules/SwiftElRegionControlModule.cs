/*
 * Turns a named region plus an entering or leaving event into rendered handlers that start the
 * Action once per crossing. Region, RegionEvent and GuardInterval are edited here, and Region is
 * validated against the configuration's radial and polygonal regions. At render time
 * IncludeInternal gets a byte global variable that records which side was seen last. It builds a
 * pair of handlers that set that variable to 1 or 2, and uses the event-side handler to start the
 * Action after the guard interval. Both handlers end up in the configuration's region handler
 * list.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Conditions;
using GALVETIX.Swift.EL.Conditions.RegionConditions;
using GALVETIX.Swift.EL.Conditions.LogicalConditions;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Extentions.UserDataManagement;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.ElContainers;
using GALVETIX.Swift.EL.Objects.Exceptions.RenderExceptions;
using GALVETIX.Swift.EL.Objects.Validation;
using GALVETIX.Swift.EL.Properties;

namespace GALVETIX.Swift.EL.Modules
{
    [XmlType("RegionControl")]
    public class SwiftElRegionControlModule : SwiftElEventModule
    {
        #region Fields

        public const string RegionControl = "RegionControl";
        /// <summary>
        /// Stored in milliseconds while GuardInterval exposes whole seconds, so the default 20000
        /// reads back as 20.
        /// </summary>
        private uint m_guardInterval = 20000;
        private RegionEvents m_regionEvent = RegionEvents.Entering;
        private string m_region = string.Empty;

        #endregion

        [XmlIgnore]
        public override string TypeName => RegionControl;

        [XmlAttribute]
        public string Region
        {
            get => m_region;
            set
            {
                // A null value is ignored: m_region.Equals(null) is false, but the null check then
                // fails, so the field never becomes null. Assigning the current value raises
                // neither a change notification nor validation.
                if (!m_region.Equals(value) && value != null)
                {
                    m_region = value;
                    OnPropertyChanged(nameof(Region));
                    // Revalidates right after the change, so an unknown region name is reported as
                    // soon as it is set.
                    OnValidated(ValidateRegion());
                }
            }

        }

        [XmlAttribute]
        public RegionEvents RegionEvent
        {
            get => m_regionEvent;
            set
            {
                m_regionEvent = value;
                OnPropertyChanged(nameof(RegionEvent));
            }
        }


        [XmlAttribute]
        public ushort GuardInterval
        {
            // The setter always multiplies by 1000, so this division is exact for any value set
            // through the property.
            get => (ushort)(m_guardInterval / 1000);
            set
            {
                // The largest input gives 65535 × 1000 = 65,535,000 ms, which fits in uint. A
                // value of 0 stores a zero delay, which IncludeInternal passes unchanged to
                // Action.Start.
                m_guardInterval = value * 1000u;
                OnPropertyChanged(nameof(GuardInterval));
            }
        }

        /// <summary>
        /// Radial regions are checked before polygonal ones, and the first valid reference decides
        /// the result. If neither collection holds the name, the result is Invalid with a
        /// wrong-reference message. Without a configuration it reports Invalid instead of throwing.
        /// </summary>
        private ValidationPropertyInfo ValidateRegion()
        {
            if (Configuration == null)
                return new ValidationPropertyInfo(nameof(Region), ValidationResults.Invalid, Resources.Validation_RootIsNull);

            var result = Configuration.RadialRegions.ValidateReference(Region);

            if (result.IsValidly)
                return new ValidationPropertyInfo(nameof(Region), result);

            result = Configuration.PolygonalRegions.ValidateReference(Region);

            if (result.IsValidly)
                return new ValidationPropertyInfo(nameof(Region), result);

            return new ValidationPropertyInfo(nameof(Region), ValidationResults.Invalid, Resources.Validation_WrongObjectReference);
        }

        public override ValidationObjectInfo Validate(SwiftElConfiguration configuration)
        {
            var result = base.Validate(configuration);
            // Nests the region check under the base module's results, so a bad reference shows up
            // in the same validation tree.
            result.NestedValidation(ValidateRegion());
            return result;
        }

        internal override SwiftElConfiguration IncludeInternal(SwiftElConfiguration cfg)
        {
            
            #region variable_by_region

            // Uses one byte variable per region name. A second module on the same region finds the
            // existing variable and reuses it, so both share the same side state.
            var variableName = CresteStrongName(m_region);

            SwiftElGlobalVariable variable;

            if (cfg.GlobalVariables.Count(item => item.Name == variableName) == 0)
            {
                variable = new SwiftElGlobalVariable
                {
                    Name = variableName,
                    VariableType = TPackAlgorithm.Byte
                };

                cfg.GlobalVariables.Add(variable);
            }
            else
                variable = cfg.GlobalVariables[variableName];

            #endregion

            #region conditions_by_regions

            SwiftElCondition internalCond = null;
            SwiftElCondition externalCond = null;

            // Polygonal regions are tried first here, the reverse of ValidateRegion's order, so a
            // name present in both collections renders as a polygon. For Entering, internalCond is
            // the inside test and externalCond the outside test; Leaving swaps them, so
            // internalCond always matches the chosen event.
            if (cfg.PolygonalRegions.ValidateReference(m_region).IsValidly)
                switch (m_regionEvent)
                {
                    case RegionEvents.Entering:
                        internalCond = new SwiftElConditionInPolygon
                        {
                            Region = m_region
                        };

                        externalCond = new SwiftElConditionOutPolygon
                        {
                            Region = m_region
                        };

                        break;

                    case RegionEvents.Leaving:

                        internalCond = new SwiftElConditionOutPolygon
                        {
                            Region = m_region
                        };

                        externalCond = new SwiftElConditionInPolygon
                        {
                            Region = m_region
                        };

                        break;
                }
            else if (cfg.RadialRegions.ValidateReference(m_region).IsValidly)
                switch (m_regionEvent)
                {
                    case RegionEvents.Entering:
                        internalCond = new SwiftElConditionInRadius()
                        {
                            Region = m_region
                        };

                        externalCond = new SwiftElConditionOutRadius()
                        {
                            Region = m_region
                        };

                        break;

                    case RegionEvents.Leaving:

                        internalCond = new SwiftElConditionOutRadius()
                        {
                            Region = m_region
                        };

                        externalCond = new SwiftElConditionInRadius()
                        {
                            Region = m_region
                        };

                        break;
                }
            else
                throw new WrongReferenceRenderException($"Region \"{m_region}\" not found in configuration.");
            #endregion

            #region handlers

            // handlerIn requires the event condition and a variable value other than 1, then
            // writes 1; handlerOut does the same with the opposite condition and 2. While the
            // object stays on one side, that side's handler finds the variable already at its own
            // value. Its check then fails until the other handler has written its value.
            var handlerIn = new SwiftElHandler
            {
                SwiftConditions =
                {
                    internalCond,
                    new SwiftElConditionGlobalLogical
                    {
                        FirstOperand = new SwiftElParam
                        {
                            ExtVariable = variable.Name
                        },
                        Operation = SwiftElConditionBaseLogical.SwiftLogicalConditionID.NotEqual,
                        SecondOperand = new SwiftElParam
                        {
                            ParamValue = 1
                        }
                    }
                },
                SwiftFuns =
                {
                    new SwiftElExtFuncSetVariable()
                    {
                        Variable = variable.Name,
                        Value = new SwiftElParam
                        {
                            ParamValue = 1
                        }
                    }
                }
            };

            var handlerOut = new SwiftElHandler
            {
                SwiftConditions =
                {
                    externalCond,
                    new SwiftElConditionGlobalLogical
                    {
                        FirstOperand = new SwiftElParam
                        {
                            ExtVariable = variable.Name
                        },
                        Operation = SwiftElConditionBaseLogical.SwiftLogicalConditionID.NotEqual,
                        SecondOperand = new SwiftElParam
                        {
                            ParamValue = 2
                        }
                    }
                },
                SwiftFuns =
                {
                    new SwiftElExtFuncSetVariable()
                    {
                        Variable = variable.Name,
                        Value = new SwiftElParam
                        {
                            ParamValue = 2
                        }
                    }
                }
            };

            #endregion

            // Indexes step 0, so the Action needs at least one time step. The condition is added
            // before Action.IncludeInternal so that it is part of what the first step renders, and
            // is checked again when that step runs after the guard interval.
            Action.TimeSteps[0].Conditions.Add(internalCond);
            
            Action.IncludeInternal(cfg);

            switch (m_regionEvent)
            {
                case RegionEvents.Entering:
                    // Both event cases take the same path, because handlerIn already holds the
                    // condition of the chosen event. It receives the delayed start of the Action
                    // and the module's own conditions.
                    Action.Start(handlerIn, m_guardInterval);

                    IncludeConditions(cfg, handlerIn);
                    break;

                case RegionEvents.Leaving:
                    Action.Start(handlerIn, m_guardInterval);

                    IncludeConditions(cfg, handlerIn);
                    break;
            }

            // Both handlers are registered: only handlerIn starts the Action, but handlerOut is
            // needed to set the variable back to 2.
            cfg.SwiftRegionHandlers.Add(handlerIn);
            cfg.SwiftRegionHandlers.Add(handlerOut);

            return cfg;
        }
    }
}
