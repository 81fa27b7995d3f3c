/*
 * Builds handlers that run a module action when a given button is pressed briefly, held, or
 * released. For Press and LongPress it first finds or creates three handlers shared by every
 * module on the same button, looked up by names built from the module type and button: a pooled
 * LongPressDetect handler, a Pressed handler that schedules it after LongPressTimeout, and a
 * ReleaseDetect handler that cancels that schedule. A short press is then tied to release plus the
 * detector's deferred state, and a long press to a pooled handler that LongPressDetect schedules.
 * Release needs none of this and adds one plain release handler.
 */
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Conditions;
using GALVETIX.Swift.EL.Conditions.LogicalConditions;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.ElContainers;
using System;
using System.Linq;
using System.Xml.Serialization;

namespace GALVETIX.Swift.EL.Modules.Ergonomic
{
    [XmlType(NodeTypeModule.ButtonStatus)]
    public class SwiftElButtonSatusModule : SwiftElEventModule
    {
        /// <summary>
        /// A new module reacts to a short press by default.
        /// </summary>
        PuiStates m_buttonState = PuiStates.Press;
        ButtonControlOpcode m_button;

        /// <summary>
        /// Тип модуля
        /// </summary>
        public const string ButtonStatus = NodeTypeModule.ButtonStatus;

        /// <summary>
        /// Таймаут выдержки кнопки для детекта длинного нажатия
        /// </summary>
        public const uint LongPressTimeout = 1000;

        [XmlIgnore]
        public override string TypeName
        {
            get { return ButtonStatus; }
        }

        /// <summary>
        /// Button
        /// </summary>
        /// <remarks>
        /// Обработать события для кнопок
        /// </remarks>
        [XmlAttribute]
        public ButtonControlOpcode Button
        {
            get { return m_button; }
            set
            {
                if (m_button != value)
                {
                    m_button = value;
                    OnPropertyChanged("Button");
                }
            }
        }

        /// <summary>
        /// ButtonState
        /// </summary>
        /// <remarks>
        /// Состояние кнопки
        /// </remarks>
        [XmlAttribute]
        public PuiStates ButtonState
        {
            get { return m_buttonState; }
            set
            {
                if (m_buttonState != value)
                {
                    m_buttonState = value;
                    OnPropertyChanged("ButtonState");
                }
            }
        }

        internal override SwiftElConfiguration IncludeInternal(SwiftElConfiguration cfg)
        {
            if (cfg == null)
            {
                throw new ArgumentNullException("cfg");
            }

            // The action is included before any branch runs, the Release branch as well.
            this.Action.IncludeInternal(cfg);

            // Press and LongPress share the timer handlers below; a state that is none of Press,
            // LongPress or Release adds nothing beyond the included action.
            if (m_buttonState == PuiStates.Press || m_buttonState == PuiStates.LongPress)
            {
                // Names depend only on the module type and button, so a second module for the same
                // button finds and reuses these shared handlers instead of adding duplicates.
                string buttoLongPressDetectName = string.Format("{0}.{1}.LongPressDetect", NodeTypeModule.ButtonStatus,
                    m_button);
                //фактический обработчик события Long Press
                var buttonLongPressDetector =
                    (SwiftElHandler)cfg.SwiftHandlersPool.FirstOrDefault(
                        h => h.Name.Equals(buttoLongPressDetectName));
                // A newly created detector has only a name; the Press and LongPress branches below
                // fill its function list.
                if (buttonLongPressDetector == null)
                {
                    buttonLongPressDetector = new SwiftElHandler { Name = buttoLongPressDetectName };
                    cfg.SwiftHandlersPool.Add(buttonLongPressDetector);
                }

                //обработчик нажатия
                string buttonPressedHandlerName = string.Format("{0}.{1}.Pressed", NodeTypeModule.ButtonStatus, m_button);
                var buttonPressedHandler =
                      (SwiftElHandler)cfg.SwiftPhysicalUserInputHandlers.FirstOrDefault(
                          h => buttonPressedHandlerName.Equals(h.Name));
                if (buttonPressedHandler == null)
                {
                    buttonPressedHandler = new SwiftElHandler
                    {
                        Name = buttonPressedHandlerName,
                        SwiftConditions =
                        {
                            new SwiftElConditionPhysicalUserInputButton {Button = m_button},
                            new SwiftElConditionPhysicalUserInputState {State = PuiState.Press}
                        },
                        SwiftFuns =
                        {                           
                             new SwiftElFuncOverridingDefferedExecutionHandlerFromPool
                                 {
                                     // Each press schedules LongPressDetect to run
                                     // LongPressTimeout, 1000 ms, after the press.
                                     HandlerName = buttonLongPressDetector.Name,
                                     MilisecondsDelay = LongPressTimeout
                                 }
                        }
                    };
                    cfg.SwiftPhysicalUserInputHandlers.Add(buttonPressedHandler);
                }

                //обработчик отжатия кнопки (нужен всегда для детекта короткого нажатия — сброс дяефферед таймера)
                string buttonReleaseDetectHandlerName = string.Format("{0}.{1}.ReleaseDetect", NodeTypeModule.ButtonStatus, m_button);
                var buttonReleaseDetectHandler =
                                (SwiftElHandler)cfg.SwiftPhysicalUserInputHandlers.FirstOrDefault(
                          h => buttonReleaseDetectHandlerName.Equals(h.Name));
                if (buttonReleaseDetectHandler == null)
                {
                    buttonReleaseDetectHandler = new SwiftElHandler
                    {
                        Name = buttonReleaseDetectHandlerName,
                        SwiftConditions =
                        {
                            new SwiftElConditionPhysicalUserInputButton {Button = m_button},
                            new SwiftElConditionPhysicalUserInputState {State = PuiState.Release}
                        },
                        SwiftFuns =
                        {                            
                            new SwiftElFuncCancelingDefferedExecutionHandlerFromPool
                            {
                                // Every release of the button cancels the pending LongPressDetect
                                // schedule, so a release before 1000 ms keeps the detector from
                                // running.
                                HandlerName = buttonLongPressDetector.Name
                            }
                        }
                    };
                    cfg.SwiftPhysicalUserInputHandlers.Add(buttonReleaseDetectHandler);
                }

                switch (m_buttonState)
                {
                    // Short press: the handler matches a release of the button together with the
                    // HandlerHasStarted state of the deferred LongPressDetect handler, which ties
                    // it to the 1000 ms countdown the Pressed handler starts.
                    case PuiStates.Press:
                        {
                            //создадим обработчик
                            var shortReleaseHandler = new SwiftElHandler
                            {
                                Name = this.CresteStrongName("ShortRelease") ,
                                SwiftConditions =
                                    {
                                       new SwiftElConditionPhysicalUserInputButton
                                       {
                                           Button = m_button
                                       } ,
                                       new SwiftElConditionPhysicalUserInputState 
                                       {
                                           State = PuiState.Release
                                       },
                                       new SwiftElConditionStateOfTheDeferredHandler
                                       {
                                           HandlerName = buttonLongPressDetector.Name,
                                           Result = SwiftElConditionStateOfTheDeferredHandler.HandlerState.HandlerHasStarted
                                       }
                                    }
                            };
                            // Module-level conditions are merged in before the handler is
                            // registered and given the action.
                            this.IncludeConditions(cfg , shortReleaseHandler);
                           

                            cfg.SwiftPhysicalUserInputHandlers.Add(shortReleaseHandler);
                            this.Action.Start(shortReleaseHandler);

                            // The self-cancel is added only while the detector has no functions.
                            // Example: a Press module then a LongPress module on one button leave
                            // the detector with [self-cancel, schedule LongPress]; in the reverse
                            // order it holds only the LongPress entry.
                            if (buttonLongPressDetector.SwiftFuns.Count == 0)
                            {
                                buttonLongPressDetector.SwiftFuns.Add(new SwiftElFuncCancelingDefferedExecutionHandlerFromPool
                                {
                                    HandlerName = buttonLongPressDetector.Name
                                });
                            }
                        }
                        break;


                    // Long press: the action's handler goes to the pool with only the module's
                    // conditions and runs when LongPressDetect schedules it.
                    case PuiStates.LongPress:
                        //создадим обработчик
                        SwiftElHandler longPressHandler = new SwiftElHandler
                        {
                            Name = this.CresteStrongName("LongPress")
                        };
                        this.IncludeConditions(cfg, longPressHandler);

                        this.Action.Start(longPressHandler);

                        cfg.SwiftHandlersPool.Add(longPressHandler);

                        // Each LongPress module on the button appends its own entry, so when the
                        // detector runs after a 1000 ms hold, every registered long-press handler
                        // is scheduled 1 ms later.
                        buttonLongPressDetector.SwiftFuns.Add(new SwiftElFuncOverridingDefferedExecutionHandlerFromPool
                        {
                            HandlerName = longPressHandler.Name,
                            MilisecondsDelay = 1
                        });

                        break;
                }

                // ReleaseDetect is moved to the end of the input handler list, after every
                // ShortRelease handler added so far, so in list order the short-press check of the
                // deferred state comes before the release cancels the countdown. The index is
                // always found, since the handler was located or added above.
                var releaseDetectIdx = cfg.SwiftPhysicalUserInputHandlers.IndexOf(buttonReleaseDetectHandler);
                if (releaseDetectIdx < cfg.SwiftPhysicalUserInputHandlers.Count - 1)
                {
                    cfg.SwiftPhysicalUserInputHandlers.Move(releaseDetectIdx, cfg.SwiftPhysicalUserInputHandlers.Count - 1);
                }
            }
            else if (m_buttonState == PuiStates.Release)
            {
                // Release: one handler per module that fires on every release of the button, with
                // no short or long distinction and no shared handlers.
                var stateHandler = new SwiftElHandler
                {
                    Name = this.CresteStrongName("ReleaseHandler"),
                    SwiftConditions =
                      {
                          new SwiftElConditionPhysicalUserInputButton {Button = m_button},
                          new SwiftElConditionPhysicalUserInputState {State = PuiState.Release}
                      }
                };
                this.IncludeConditions(cfg, stateHandler);

                cfg.SwiftPhysicalUserInputHandlers.Add(stateHandler);
                this.Action.Start(stateHandler);
            }

            return cfg;
        }
    } 
}
