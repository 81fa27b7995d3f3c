/*
 * Expands a DTMF key string into a chain of handlers that press and release radio buttons on a
 * schedule. A start handler presses PTT and starts the first key's press handler after Preamble
 * plus 300. Each press handler presses its key and starts its release handler after Transmit. Each
 * release handler starts the next press after Delay, and the last release handler also releases
 * PTT. A static counter, shared by every instance, gives each expansion its own handler-name
 * prefix.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Attributes.References;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Functions.Mototrbo;
using GALVETIX.Swift.EL.Modules.Ergonomic;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.ElContainers;
using GALVETIX.Swift.EL.Objects.Exceptions.RenderExceptions;

namespace GALVETIX.Swift.EL.Modules.Functions
{
    public class SwiftElFuncSendDtmf : SwiftElModuleFunction
    {
        private ushort m_preamble = 200;
        private ushort m_transmit = 500;
        private ushort m_delay = 400;
        /// <summary>
        /// This counter is incremented once per ElFunExecute call, so all handlers built in one
        /// expansion share the same SendDTMF{n} prefix and handlers from different expansions don't
        /// collide by name.
        /// </summary>
        private static uint m_index;

        
        [XmlAttribute]
        public UInt16 Preamble
        {
            get { return m_preamble; }
            set
            {
                if (m_preamble != value)
                {
                    m_preamble = value;
                    OnPropertyChanged("Preamble");
                }
            }
        }

        [XmlAttribute]
        public UInt16 Transmit
        {
            get { return m_transmit; }
            set
            {
                if (m_transmit != value)
                {
                    m_transmit = value;
                    OnPropertyChanged("Transmit");
                }
            }
        }

        [XmlAttribute]
        public UInt16 Delay
        {
            get { return m_delay; }
            set
            {
                if (m_delay != value)
                {
                    m_delay = value;
                    OnPropertyChanged("Delay");
                }
            }
        }

        [XmlAttribute]
        public String Sequence
        {
            get { return m_sequence; }
            set
            {
                // The comparison uses the unfiltered value, so setting "1x2" when the sequence is
                // already "12" stores "12" again and still raises PropertyChanged.
                if (m_sequence != value)
                {
                    var str = string.Empty;
                    // Characters that get_button doesn't map are dropped: "12a#" is stored as
                    // "12#".
                    foreach (var c in value)
                    {
                        if (get_button(c) != null) str += c;
                    }

                    m_sequence = str;
                    OnPropertyChanged("Sequence");
                }
            }
        }

        private String m_sequence;

        /// <summary>
        /// The setter only filters non-null strings, so a null Sequence makes the loop throw on
        /// Length. An empty Sequence yields a start handler that presses PTT and then releases it.
        /// </summary>
        internal override SwiftElFunction ElFunExecute(SwiftElConfiguration cfg)
        {
            m_index++;
            // For the sequence "12" with the default values, the start handler presses PTT and
            // starts press0 after 500. press0 presses key 1 and starts release0 after 500.
            // release0 releases key 1 and starts press1 after 400. press1 presses key 2 and starts
            // release1 after 500. release1 releases key 2 and then PTT.
            var sequenceStart = new SwiftElHandler
            {
                Name = get_name("starthandler"),
                SwiftFuns = { new SwiftElFuncSendPui { Button = ButtonControlOpcode.BttnPTT, State = PuiState.Press } }
            };

            cfg.SwiftHandlersPool.Add(sequenceStart);
            var prevHandler = sequenceStart;

            for (var i = 0; i < m_sequence.Length; i++)
            {
                var btn = get_button(m_sequence[i]);
                if (btn == null)
                    throw new RenderException(this, $"Invalid symbol {m_sequence[i]}");

                // The release handler is built and added before its press handler because the
                // press handler needs it for its ElFunStart call.
                var sequenceRelease = new SwiftElHandler
                {
                    Name = get_name($"release{i}"),
                    SwiftFuns = { new SwiftElFuncSendPui { Button = (ButtonControlOpcode)btn, State = PuiState.Release } }
                };
                cfg.SwiftHandlersPool.Add(sequenceRelease);

                var sequencePress = new SwiftElHandler
                {
                    Name = get_name($"press{i}"),
                    SwiftFuns =
                {
                    new SwiftElFuncSendPui {Button = (ButtonControlOpcode) btn, State = PuiState.Press},
                    sequenceRelease.ElFunStart(m_transmit)
                }
                };
                cfg.SwiftHandlersPool.Add(sequencePress);

                // The addition is unsigned: the ushort is widened, so a Preamble of 200 gives 500.
                if (i == 0) 
                    sequenceStart.SwiftFuns.Add(sequencePress.ElFunStart(m_preamble + 300u)); 
                else 
                    prevHandler.SwiftFuns.Add(sequencePress.ElFunStart(m_delay));

                if (i == m_sequence.Length - 1)
                {
                    sequenceRelease.SwiftFuns.Add(new SwiftElFuncSendPui
                    {
                        Button = ButtonControlOpcode.BttnPTT,
                        State = PuiState.Release
                    });
                }

                // The next key's press is chained from this release handler, so each key waits for
                // the previous key's release.
                prevHandler = sequenceRelease;
            }

            if (m_sequence.Length == 0)
            {
                sequenceStart.SwiftFuns.Add(new SwiftElFuncSendPui
                {
                    Button = ButtonControlOpcode.BttnPTT,
                    State = PuiState.Release
                });
            }

            // Only the start handler is returned as a function; the other handlers are reached
            // through the pool and the ElFunStart calls chained from it.
            return sequenceStart.ElFunExecute(PrerequisiteToContinue.Any);

        }

        private String get_name(String s)
        {
            return $"SendDTMF{m_index}.{s}";
        }

        /// <summary>
        /// This is the only map from characters to buttons, and the setter filter and the expansion
        /// both use it. Only 0–9, '*' and '#' map to a button; any other character yields null.
        /// </summary>
        private ButtonControlOpcode? get_button(Char c)
        {
            switch (c)
            {
                case '1': return ButtonControlOpcode.BttnKeypad1;
                case '2': return ButtonControlOpcode.BttnKeypad2;
                case '3': return ButtonControlOpcode.BttnKeypad3;
                case '4': return ButtonControlOpcode.BttnKeypad4;
                case '5': return ButtonControlOpcode.BttnKeypad5;
                case '6': return ButtonControlOpcode.BttnKeypad6;
                case '7': return ButtonControlOpcode.BttnKeypad7;
                case '8': return ButtonControlOpcode.BttnKeypad8;
                case '9': return ButtonControlOpcode.BttnKeypad9;
                case '0': return ButtonControlOpcode.BttnKeypad0;
                case '*': return ButtonControlOpcode.BttnKeypadAstrx;
                case '#': return ButtonControlOpcode.BttnKeypadGrid;
                default: return null;
            }
        }
    }
}
