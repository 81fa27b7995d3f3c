/*
 * Converts per-pin GPIO settings for two device families, AnalogGate and DigitalGate, to and from
 * a fixed binary layout. Each gate's Gpios class parses eight pin records from a byte array and
 * renders them back in the same order. When parsing, it picks the pin class by position: a general
 * class for pins 1 to 6, and dedicated 12 V output and input classes for pins 7 and 8. The shared
 * base class reads and writes one record: a profile byte, a packed flags byte, two threshold words
 * and a debounce word, with the words mapped to enum choices through lookup tables. Parsing moves
 * the index to a four-byte boundary measured from where the block began, and rendering passes its
 * start position to AlignBlock.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using GALVETIX.Swift.Backbone;
using StmF2CoreGpioSettings = GALVETIX.Swift.Configurations.Models.Gpio.StmF2Core.AnalogGate.StmF2CoreGpioSettings;
using DigitalGateGpioSettings = GALVETIX.Swift.Configurations.Models.Gpio.StmF2Core.DigitalGate.DigitalGateGpioSettings;
using StmF2CoreIn12VSettings = GALVETIX.Swift.Configurations.Models.Gpio.StmF2Core.AnalogGate.StmF2CoreIn12VSettings;
using DigitalGateIn12VSettings = GALVETIX.Swift.Configurations.Models.Gpio.StmF2Core.DigitalGate.DigitalGateIn12VSettings;
using StmF2CoreOut12VSettings = GALVETIX.Swift.Configurations.Models.Gpio.StmF2Core.AnalogGate.StmF2CoreOut12VSettings;
using A100GpioSettings = GALVETIX.Swift.Configurations.Models.Gpio.StmF2Core.A100.A100GpioSettings;
using DigitalGateOut12VSettings = GALVETIX.Swift.Configurations.Models.Gpio.StmF2Core.DigitalGate.DigitalGateOut12VSettings;
using GALVETIX.Swift.Configurations.Models.Gpio.Enums;
using GALVETIX.Swift.Configurations.Models.Gpio.Profiles;

namespace GALVETIX.Swift.Configurations.Models.Gpio.StmF2Core
{
	// ReSharper disable once CheckNamespace
	namespace AnalogGate
	{
		/// <summary>
		/// Lets XmlSerializer accept the 12 V pin subclasses wherever this type is declared, since
		/// Parse puts them in the same Pios collection.
		/// </summary>
		[XmlInclude(typeof(StmF2CoreIn12VSettings))]
		[XmlInclude(typeof(StmF2CoreOut12VSettings))]
		public class StmF2CoreGpioSettings : StmF2CoreGpioSettingsBase
		{
			/// <summary>
			/// General AnalogGate pins offer inputs, outputs and the radio-related PTT, CSQ and
			/// radio-state profiles; the static list is shared by every instance.
			/// </summary>
			private static readonly List<PioProfileBase.ProfileTypes> c_pioProfilesFullList = new List
				<PioProfileBase.ProfileTypes>
			{
				PioProfileBase.ProfileTypes.Unassigned,
				PioProfileBase.ProfileTypes.Input1,
				PioProfileBase.ProfileTypes.Input2,
				PioProfileBase.ProfileTypes.Input3,
				PioProfileBase.ProfileTypes.Input4,
				PioProfileBase.ProfileTypes.Input5,
				PioProfileBase.ProfileTypes.Input6,
				PioProfileBase.ProfileTypes.Input7,
				PioProfileBase.ProfileTypes.Input8,
				PioProfileBase.ProfileTypes.Input9,
				PioProfileBase.ProfileTypes.Input10,
				PioProfileBase.ProfileTypes.Output1,
				PioProfileBase.ProfileTypes.Output2,
				PioProfileBase.ProfileTypes.Output3,
				PioProfileBase.ProfileTypes.Output4,
				PioProfileBase.ProfileTypes.Output5,
				PioProfileBase.ProfileTypes.Output6,
				PioProfileBase.ProfileTypes.Output7,
				PioProfileBase.ProfileTypes.Output8,
				PioProfileBase.ProfileTypes.Output9,
				PioProfileBase.ProfileTypes.Output10,
				PioProfileBase.ProfileTypes.PttOutput,
				PioProfileBase.ProfileTypes.CsqInput,
				PioProfileBase.ProfileTypes.RadioStateOutput,
				PioProfileBase.ProfileTypes.RadioStateInput
			};

			[XmlIgnore]
			public override IEnumerable<PioProfileBase.ProfileTypes> PioProfiles
			{
				get { return c_pioProfilesFullList; }
			}

			[XmlAttribute]
			public override PullModes DefaultPullState
			{
				get { return base.DefaultPullState; }
				// TriggerLevel and TriggerLevelsEnabled both read DefaultPullState, so listeners
				// are told to re-read them after every change, including changes made during
				// Parse.
				set
				{
					base.DefaultPullState = value;
					OnPropertyChanged("TriggerLevelsEnabled");
					OnPropertyChanged("TriggerLevel");
				}
			}

			[XmlAttribute]
			public override DefaultVoltages TriggerLevel
			{
				get
				{
					// Any pull mode other than Off hides the stored level and reports
					// U_5VMototrbo; Render uses this getter, so such a pin is written with that
					// entry's thresholds.
					return DefaultPullState == PullModes.Off ? base.TriggerLevel : DefaultVoltages.U_5VMototrbo;
				}
				// The value is still stored, so it reappears once DefaultPullState returns to Off.
				set { base.TriggerLevel = value; }
			}

			[XmlIgnore]
			public override bool TriggerLevelsEnabled
			{
				// Editable only when the assigned profile allows trigger levels and no pull mode
				// is active.
				get { return IntPioProfile.TriggerLevelsEnabled && DefaultPullState == PullModes.Off; }
			}
		}
		
		public class StmF2CoreGpiosSettings : GpiosSettingsBase
		{
			/// <summary>
			/// Fixed pin count for Render and Parse; one-based pin numbers are the loop index plus
			/// one.
			/// </summary>
			internal const byte MaxPinsCount = 8;

			public override void Render(Stream stream)
			{
				// Remembered so AlignBlock gets the block's start after the pins are written,
				// matching Parse, which aligns relative to its starting index.
				long position = stream.Position;

				// Pios must hold at least eight entries, and only the first eight are written, in
				// list order; Parse rebuilds pin classes from position, not from content.
				for (int pioIndex = 0; pioIndex < MaxPinsCount; pioIndex++)
				{
					Pios[pioIndex].Render(stream);
				}

				AlignBlock(stream, position);
			}

			internal static StmF2CoreGpiosSettings Parse(byte[] data, ref int index)
			{
				StmF2CoreGpiosSettings result = new StmF2CoreGpiosSettings();

				// Remainder of the start within a four-byte word; for example a block starting at
				// index 5 gives 1.
				int startAlignmentSize = index & 3;

				for (int pioIndex = 0; pioIndex < MaxPinsCount; pioIndex++)
				{
					StmF2CoreGpioSettings gpio;

					// Cases use one-based pin numbers: pins 1 to 6 share the general class, pin 7
					// gets the 12 V output class and pin 8 the 12 V input class.
					switch (pioIndex + 1)
					{
						case 1:
						case 2:
						case 3:
						case 4:
						case 5:
						case 6:
							gpio = new StmF2CoreGpioSettings();
							break;

						case 7:
							gpio = new StmF2CoreOut12VSettings();
							break;

						case 8:
							gpio = new StmF2CoreIn12VSettings();
							break;

						// Unreachable while the loop stops at MaxPinsCount; raising that count
						// without adding a case makes Parse throw here.
						default:
							throw new ArgumentOutOfRangeException("pioIndex", pioIndex, "Device does not have this gpio.");
					}

					// Each pin reads its own record and advances index; the zero-based counter
					// becomes its PioNumber.
					gpio.Parse(pioIndex, data, ref index);
					result.Pios.Add(gpio);
				}

				// Rounds index up so that index minus startAlignmentSize is a multiple of four.
				// With a start of 5 (remainder 1), an end of 14 gives (14 + 2) & ~3 = 16, plus 1 =
				// 17, while 13 stays 13.
				index = ((index + 3 - startAlignmentSize) & ~3) + startAlignmentSize;

				return result;
			}
		}

		/// <summary>
		/// AnalogGate pin 8: input profiles plus CSQ and radio-state input, with pull-state choice
		/// switched off.
		/// </summary>
		public class StmF2CoreIn12VSettings : StmF2CoreGpioSettings
		{
			private static readonly List<PioProfileBase.ProfileTypes> m_pioProfiles = new List<PioProfileBase.ProfileTypes>
			{
				PioProfileBase.ProfileTypes.Unassigned,
				PioProfileBase.ProfileTypes.Input1,
				PioProfileBase.ProfileTypes.Input2,
				PioProfileBase.ProfileTypes.Input3,
				PioProfileBase.ProfileTypes.Input4,
				PioProfileBase.ProfileTypes.Input5,
				PioProfileBase.ProfileTypes.Input6,
				PioProfileBase.ProfileTypes.Input7,
				PioProfileBase.ProfileTypes.Input8,
				PioProfileBase.ProfileTypes.Input9,
				PioProfileBase.ProfileTypes.Input10,
				PioProfileBase.ProfileTypes.CsqInput,
				PioProfileBase.ProfileTypes.RadioStateInput,
			};

			[XmlIgnore]
			public override IEnumerable<PioProfileBase.ProfileTypes> PioProfiles
			{
				get { return m_pioProfiles; }
			}

			/// <summary>
			/// Always false here, yet Parse still stores a decoded pull mode, which still affects
			/// TriggerLevel.
			/// </summary>
			public override bool DefaultPullStatesEnabled
			{
				get { return false; }
			}
		}
	}

	// ReSharper disable once CheckNamespace
	namespace DigitalGate
	{
		[XmlInclude(typeof(DigitalGateIn12VSettings))]
		[XmlInclude(typeof(DigitalGateOut12VSettings))]
		public class DigitalGateGpioSettings : StmF2CoreGpioSettingsBase
		{
			/// <summary>
			/// DigitalGate pins offer only the numbered inputs and outputs, without the
			/// radio-related profiles.
			/// </summary>
			private static readonly List<PioProfileBase.ProfileTypes> c_pioProfilesFullList = new List<PioProfileBase.ProfileTypes>
			{
				PioProfileBase.ProfileTypes.Unassigned,
				PioProfileBase.ProfileTypes.Input1,
				PioProfileBase.ProfileTypes.Input2,
				PioProfileBase.ProfileTypes.Input3,
				PioProfileBase.ProfileTypes.Input4,
				PioProfileBase.ProfileTypes.Input5,
				PioProfileBase.ProfileTypes.Input6,
				PioProfileBase.ProfileTypes.Input7,
				PioProfileBase.ProfileTypes.Input8,
				PioProfileBase.ProfileTypes.Input9,
				PioProfileBase.ProfileTypes.Input10,
				PioProfileBase.ProfileTypes.Output1,
				PioProfileBase.ProfileTypes.Output2,
				PioProfileBase.ProfileTypes.Output3,
				PioProfileBase.ProfileTypes.Output4,
				PioProfileBase.ProfileTypes.Output5,
				PioProfileBase.ProfileTypes.Output6,
				PioProfileBase.ProfileTypes.Output7,
				PioProfileBase.ProfileTypes.Output8,
				PioProfileBase.ProfileTypes.Output9,
				PioProfileBase.ProfileTypes.Output10
			};

			[XmlIgnore]
			public override IEnumerable<PioProfileBase.ProfileTypes> PioProfiles
			{
				get { return c_pioProfilesFullList; }
			}

			[XmlAttribute]
			public override PullModes DefaultPullState
			{
				get { return base.DefaultPullState; }
				set
				{
					base.DefaultPullState = value;
					OnPropertyChanged("TriggerLevelsEnabled");
					OnPropertyChanged("TriggerLevel");
				}
			}

			[XmlAttribute]
			public override DefaultVoltages TriggerLevel
			{
				get
				{
					// As in AnalogGate, any active pull mode forces U_5VMototrbo in reads and in
					// Render.
					return DefaultPullState == PullModes.Off ? base.TriggerLevel : DefaultVoltages.U_5VMototrbo;
				}
				set { base.TriggerLevel = value; }
			}

			[XmlIgnore]
			public override bool TriggerLevelsEnabled
			{
				get { return IntPioProfile.TriggerLevelsEnabled && DefaultPullState == PullModes.Off; }
			}
		}
		
		/// <summary>
		/// Same layout and alignment as StmF2CoreGpiosSettings; only the pin classes created
		/// differ.
		/// </summary>
		public class DigitalGateGpiosSettings : GpiosSettingsBase
		{
			internal const byte MaxPinsCount = 8;

			public override void Render(Stream stream)
			{
				long position = stream.Position;

				for (int pioIndex = 0; pioIndex < MaxPinsCount; pioIndex++)
				{
					Pios[pioIndex].Render(stream);
				}

				AlignBlock(stream, position);
			}

			internal static DigitalGateGpiosSettings Parse(byte[] data, ref int index)
			{
				DigitalGateGpiosSettings result = new DigitalGateGpiosSettings();

				int startAlignmentSize = index & 3;

				// The counter is a byte; with a bound of eight it never wraps, and it widens to
				// int when passed to Parse.
				for (byte pioIndex = 0; pioIndex < MaxPinsCount; pioIndex++)
				{
					DigitalGateGpioSettings gpio;

					switch (pioIndex + 1)
					{
						case 1:
						case 2:
						case 3:
						case 4:
						case 5:
						case 6:
							gpio = new DigitalGateGpioSettings();
							break;

						case 7:
							gpio = new DigitalGateOut12VSettings();
							break;

						case 8:
							gpio = new DigitalGateIn12VSettings();
							break;

						default:
							throw new ArgumentOutOfRangeException("pioIndex", pioIndex, "Device does not have this gpio.");
					}

					gpio.Parse(pioIndex, data, ref index);
					result.Pios.Add(gpio);
				}

				index = ((index + 3 - startAlignmentSize) & ~3) + startAlignmentSize;

				return result;
			}
		}

		/// <summary>
		/// DigitalGate pin 8: input profiles only, with no pull-state choice.
		/// </summary>
		public class DigitalGateIn12VSettings : DigitalGateGpioSettings
		{
			private static readonly List<PioProfileBase.ProfileTypes> m_pioProfiles = new List<PioProfileBase.ProfileTypes>
			{
				PioProfileBase.ProfileTypes.Unassigned,
				PioProfileBase.ProfileTypes.Input1,
				PioProfileBase.ProfileTypes.Input2,
				PioProfileBase.ProfileTypes.Input3,
				PioProfileBase.ProfileTypes.Input4,
				PioProfileBase.ProfileTypes.Input5,
				PioProfileBase.ProfileTypes.Input6,
				PioProfileBase.ProfileTypes.Input7,
				PioProfileBase.ProfileTypes.Input8,
				PioProfileBase.ProfileTypes.Input9,
				PioProfileBase.ProfileTypes.Input10,
			};

			[XmlIgnore]
			public override IEnumerable<PioProfileBase.ProfileTypes> PioProfiles
			{
				get { return m_pioProfiles; }
			}

			public override bool DefaultPullStatesEnabled
			{
				get { return false; }
			}
		}

		/// <summary>
		/// DigitalGate pin 7: output profiles only, and a reduced set of pull modes.
		/// </summary>
		public class DigitalGateOut12VSettings : DigitalGateGpioSettings
		{
			private static readonly List<PioProfileBase.ProfileTypes> m_pioProfiles = new List<PioProfileBase.ProfileTypes>
			{
				PioProfileBase.ProfileTypes.Unassigned,
				PioProfileBase.ProfileTypes.Output1,
				PioProfileBase.ProfileTypes.Output2,
				PioProfileBase.ProfileTypes.Output3,
				PioProfileBase.ProfileTypes.Output4,
				PioProfileBase.ProfileTypes.Output5,
				PioProfileBase.ProfileTypes.Output6,
				PioProfileBase.ProfileTypes.Output7,
				PioProfileBase.ProfileTypes.Output8,
				PioProfileBase.ProfileTypes.Output9,
				PioProfileBase.ProfileTypes.Output10,
			};

			/// <summary>
			/// The output pin limits pull mode choices to Off, Pull12V and PullUp.
			/// </summary>
			private static readonly List<PullModes> m_defaultPullStates = new List<PullModes>
			{
				PullModes.Off,
				PullModes.Pull12V,
				PullModes.PullUp,
			};

			[XmlIgnore]
			public override IEnumerable<PioProfileBase.ProfileTypes> PioProfiles
			{
				get { return m_pioProfiles; }
			}

			/// <summary>
			/// Returns the shared static list, so a change to it reaches every output pin of this
			/// class.
			/// </summary>
			[XmlIgnore]
			public override List<PullModes> DefaultPullStates
			{
				get { return m_defaultPullStates; }
			}
		}
	}

	/// <summary>
	/// Lets XmlSerializer resolve the concrete pin classes of both gates and A100 from a property
	/// typed as this base.
	/// </summary>
	[XmlInclude(typeof(AnalogGate.StmF2CoreGpioSettings))]
	[XmlInclude(typeof(DigitalGate.DigitalGateGpioSettings))]
	[XmlInclude(typeof(A100GpioSettings))]
	public abstract class StmF2CoreGpioSettingsBase : PioSettingsBase
	{
		/// <summary>
		/// Applied by Parse after shifting flags: two bits for output state (bits 6–7), one for
		/// active level (bit 5), two for pull mode (bits 3–4).
		/// </summary>
		private const byte c_DefaultPoutStatesMask = 0x03;
		private const byte c_ActiveLevelsMask = 0x01;
		private const byte c_PullModesMask = 0x03;

		/// <summary>
		/// U_3V3 and U_TTL5V produce the same pair, so when Parse meets that pair, the result
		/// depends on the dictionary's enumeration order.
		/// </summary>
		private static readonly Dictionary<DefaultVoltages, VoltageThreshold> c_voltageThresholdDictionary =
			new Dictionary<DefaultVoltages, VoltageThreshold>
			{
				{DefaultVoltages.U_1V8, new VoltageThreshold(0.63, 1.17)},
				{DefaultVoltages.U_2V5, new VoltageThreshold(0.7, 1.7)},
				{DefaultVoltages.U_3V3, new VoltageThreshold(0.8, 2)},
				{DefaultVoltages.U_TTL5V, new VoltageThreshold(0.8, 2)},
				{DefaultVoltages.U_CMOS5V, new VoltageThreshold(1.5, 3.5)},
				{DefaultVoltages.U_5VMototrbo, new VoltageThreshold(1.9, 2.4)},
				{DefaultVoltages.U_9V, new VoltageThreshold(2.7, 6.3)},
				{DefaultVoltages.U_12V, new VoltageThreshold(3.6, 8.4)},
			};

		/// <summary>
		/// Disabled is stored as 32 directly; the others come from DebounceTimeoutToShort.
		/// </summary>
		private static readonly Dictionary<DefaultDebounceTimeouts, ushort> c_debounceTimeoutsDictionary =
			new Dictionary<DefaultDebounceTimeouts, ushort>
			{
				{DefaultDebounceTimeouts.Disabled, 32},
				{DefaultDebounceTimeouts.ms_100, DebounceTimeoutToShort(100)},
				{DefaultDebounceTimeouts.ms_150, DebounceTimeoutToShort(150)},
				{DefaultDebounceTimeouts.ms_200, DebounceTimeoutToShort(200)},
				{DefaultDebounceTimeouts.ms_250, DebounceTimeoutToShort(250)},
				{DefaultDebounceTimeouts.ms_300, DebounceTimeoutToShort(300)},
				{DefaultDebounceTimeouts.ms_350, DebounceTimeoutToShort(350)},
				{DefaultDebounceTimeouts.ms_400, DebounceTimeoutToShort(400)},
				{DefaultDebounceTimeouts.ms_450, DebounceTimeoutToShort(450)},
				{DefaultDebounceTimeouts.ms_500, DebounceTimeoutToShort(500)},
				{DefaultDebounceTimeouts.ms_700, DebounceTimeoutToShort(700)},
				{DefaultDebounceTimeouts.ms_900, DebounceTimeoutToShort(900)},
			};

		private static ushort DebounceTimeoutToShort(double ms)
		{
			const double cycleDurationMs = 40.8;

			// Truncates toward zero: 100 * 1000 / 40.8 = 2450.98 becomes 2450, and 900 gives
			// 22058.
			return (ushort) (ms*1000/cycleDurationMs);
		}

		public override void Render(Stream stream)
		{
			// The indexer throws KeyNotFoundException for a level missing from the table.
			VoltageThreshold voltageThreshold = c_voltageThresholdDictionary[TriggerLevel];

			stream.WriteByte((byte) IntPioProfile.ProfileType);

			// Packs the enums into one byte. For example, output state 1, active level 1 and pull
			// mode 2 give 0x40 | 0x20 | 0x10 = 0x70; bits 0 to 2 stay zero.
			int flags = (byte) DefaultOutputState << 6
			            | (byte) ActiveLevel << 5
			            | (byte) DefaultPullState << 3;

			stream.WriteByte((byte) flags);

			SwiftFormatter.WriteLeUInt16(stream, voltageThreshold.LowerThreshold);
			SwiftFormatter.WriteLeUInt16(stream, voltageThreshold.UpperThreshold);
			SwiftFormatter.WriteLeUInt16(stream, c_debounceTimeoutsDictionary[DebounceTimeout]);
		}

		/// <summary>
		/// Reads one pin record from index and leaves index after it. A value that is not a defined
		/// enum member or table entry leaves that property unchanged.
		/// </summary>
		internal virtual void Parse(int pioIndex, byte[] data, ref int index)
		{
			int startAlignmentSize = index & 3;

			PioNumber = (byte) pioIndex;

			byte profileTypesIndex = data[index++];
			// Casting any byte to the enum succeeds, so IsDefined is what filters out unknown
			// profile codes.
			if (Enum.IsDefined(typeof (PioProfileBase.ProfileTypes), (PioProfileBase.ProfileTypes) profileTypesIndex))
			{
				PioProfile = (PioProfileBase.ProfileTypes) profileTypesIndex;
			}

			byte flags = data[index++];


			// With flags 0x70: 0x70 >> 6 = 1, (0x70 >> 5) & 1 = 1, and (0x70 >> 3) & 3 = 2.
			var defaultOutputState = (DefaultPoutStates)(byte)((flags >> 6) & c_DefaultPoutStatesMask);
			if (Enum.IsDefined(typeof(DefaultPoutStates), defaultOutputState))
			{
				DefaultOutputState = defaultOutputState;
			}

			var activeLevel = (ActiveLevels)(byte)((flags >> 5) & c_ActiveLevelsMask);
			if (Enum.IsDefined(typeof(ActiveLevels), activeLevel))
			{
				ActiveLevel = activeLevel;
			}

			// Set before TriggerLevel is read, through any overriding setter, so that pin's
			// property-changed notifications fire during parsing.
			var defaultPullState = (PullModes)(byte)((flags >> 3) & c_PullModesMask);
			if (Enum.IsDefined(typeof(PullModes), defaultPullState))
			{
				DefaultPullState = defaultPullState;
			}

			ushort lowerThreshold = SwiftFormatter.ReadLeUInt16(data, ref index);
			ushort upperThreshold = SwiftFormatter.ReadLeUInt16(data, ref index);
			// Built with the ushort constructor so raw words are compared as read, without
			// scaling.
			VoltageThreshold voltageThreshold = new VoltageThreshold(lowerThreshold, upperThreshold);

			// Only exact pairs from the table are recognised; a level outside the pin's
			// TriggerLevels set is dropped as well.
			if (c_voltageThresholdDictionary.ContainsValue(voltageThreshold))
			{
				DefaultVoltages triggerLevel =
					c_voltageThresholdDictionary.FirstOrDefault(x => x.Value == voltageThreshold).Key;

				if (TriggerLevels.Contains(triggerLevel))
				{
					TriggerLevel = triggerLevel;
				}
			}

			ushort debounceTimeout = SwiftFormatter.ReadLeUInt16(data, ref index);
			// Same exact-match rule: 2450 maps back to ms_100, while 2451 is ignored.
			if (c_debounceTimeoutsDictionary.ContainsValue(debounceTimeout))
			{
				DebounceTimeout = c_debounceTimeoutsDictionary.FirstOrDefault(x => x.Value == debounceTimeout).Key;
			}

			// Same alignment rule as the block parsers, applied to this single record.
			index = ((index + 3 - startAlignmentSize) & ~3) + startAlignmentSize;
		}
	}

	internal struct VoltageThreshold
	{
		public VoltageThreshold(ushort lowerThreshold, ushort upperThreshold) : this()
		{
			LowerThreshold = lowerThreshold;
			UpperThreshold = upperThreshold;
		}

		public VoltageThreshold(double lowerThreshold, double upperThreshold) : this()
		{
			// Scales volts to raw words with truncation; for U_12V, 3.6 gives 582 and 8.4 gives
			// 1359.
			const double voltageFraction = 161.85770750988144;

			LowerThreshold = (ushort) (voltageFraction*lowerThreshold);
			UpperThreshold = (ushort) (voltageFraction*upperThreshold);
		}

		public ushort LowerThreshold { get; }

		public ushort UpperThreshold { get; }

		public override bool Equals(object obj)
		{
			// The hash puts the two words in separate halves of an int, so equal hashes mean both
			// thresholds match; a null or any other type is unequal.
			return obj is VoltageThreshold && GetHashCode() == obj.GetHashCode();
		}

		public override int GetHashCode()
		{
			// Lower 582 and upper 1359 give 1359 * 65536 + 582.
			return (UpperThreshold << 16) | (LowerThreshold);
		}

		/// <summary>
		/// ContainsValue in Parse uses Equals, and the FirstOrDefault lambdas use this operator, so
		/// the two lookups agree.
		/// </summary>
		public static bool operator ==(VoltageThreshold p1, VoltageThreshold p2)
		{
			return p1.Equals(p2);
		}

		public static bool operator !=(VoltageThreshold p1, VoltageThreshold p2)
		{
			return !p1.Equals(p2);
		}
	}
}
