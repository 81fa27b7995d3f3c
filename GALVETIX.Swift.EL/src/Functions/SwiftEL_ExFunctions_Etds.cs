/*
 * Defines radio action functions that turn user-set properties into command bytes. Each class is
 * XML-serializable. Its property setters store a value and raise change notifications, and a few
 * also raise validation notifications. Most classes override RenderParameters to write a header
 * byte and then their operands to a stream. The header ORs FunID with a sub-code shifted left by
 * five bits, so several classes share one function ID and differ only in that sub-code: the
 * channel classes all use SetZoneChannel, and CloseDisplay reuses PrintText's ID.
 * GetCancelFunction pairs an action with the function that reverses it.
 */
namespace GALVETIX.Swift.EL.Functions
{
	using System;
	using System.Xml.Serialization;
	using System.IO;
	using GALVETIX.Swift.EL.Attributes;
	using GALVETIX.Swift.EL.Enums;
	using GlobalVariable = GALVETIX.Swift.EL.Enums.GlobalVariable;

		#region SendPui

		/// <summary>
		/// Unlike the other classes here, this one keeps its values in the inherited Params list
		/// rather than in fields. The button goes in slot 0 and the press state in slot 1.
		/// </summary>
		[ElGroup(ElGroup.Actions, ElGroup.ActionsWithMototrboRadio)]
		[ElItemLocalization(ElCulture.En, " MOTOTRBO", "")]
		[ElItemLocalization(ElCulture.Ru, "Симуляция нажатия кнопки радиостанции MOTOTRBO", "")]
		[XmlType("Radio_Send_PUI")]
		public class SwiftElFuncSendPui : SwiftElFincEx
		{
			/// <summary>
			/// These assignments go through the setters, which write into Params[0] and Params[1],
			/// so Params must already hold at least two entries when the base constructor returns.
			/// </summary>
			public SwiftElFuncSendPui() : base(SwiftExFunID.SendPui, 2)
			{
				Button = ButtonControlOpcode.BttnRadioProg1;
				State = PuiState.Release;
			}

			[XmlAttribute]
			public ButtonControlOpcode Button
			{
				// If slot 0 has no value, the getter returns BttnRadioProg1. A stored value is cut
				// to 16 bits before the cast, so any higher bits are dropped.
				get { return Params[0].ParamValue.HasValue ? (ButtonControlOpcode)(ushort)Params[0].ParamValue.Value : ButtonControlOpcode.BttnRadioProg1; }
				// The button is stored widened to uint through ushort, which matches the 16-bit
				// read in the getter.
				set { Params[0].ParamValue = (uint)(ushort)value; OnPropertyChanged("Button"); }
			}
			[XmlAttribute]
			public PuiState State
			{
				// If slot 1 has no value, the getter returns Release. Only the low 8 bits of a
				// stored value count.
				get { return Params[1].ParamValue.HasValue ? (PuiState)(byte)Params[1].ParamValue.Value : PuiState.Release; }
				set { Params[1].ParamValue = (uint)(byte)value; OnPropertyChanged("State"); }
			}
		}
		#endregion

		#region SetBrightness

		[ElGroup(ElGroup.Actions, ElGroup.ActionsWithMototrboRadio)]
		[ElItemLocalization(ElCulture.En, "Set the brightness MOTOTRBO", "Set Brightness")]
		[ElItemLocalization(ElCulture.Ru, "Установить яркость MOTOTRBO", "Установить яркость")]
		[ElItemDescription()]
		[XmlType("Radio_Brightness_Set")]
		public class SwiftElFuncSetBrightness : SwiftElFunction
		{
			/// <summary>
			/// The numeric values matter because they are shifted into bits 5–7 of the header byte.
			/// They must stay within 0–7 to fit.
			/// </summary>
			public enum SetBrightnessFunction : byte
			{
				Increase = 0,
				Decrease = 1,
				GoToMaxBrightness = 2,
				GoToMinBrightness = 3,
				ResetBrightness = 7
			}

			/// <summary>
			/// By default a new instance renders a reset. For example, 7 &lt;&lt; 5 gives 0xE0,
			/// which is ORed with FunID.
			/// </summary>
			private SetBrightnessFunction _function = SetBrightnessFunction.ResetBrightness;
			[XmlAttribute]
			public SetBrightnessFunction Function
			{
				get { return _function; }
				set { _function = value; OnPropertyChanged("Function"); }
			}


			public SwiftElFuncSetBrightness() : base(SwiftFunID.SetBrightness) { }

			public override void RenderParameters(Stream stream)
			{
				// The whole command is this one byte, with the sub-code in the top three bits and
				// FunID below. For Decrease (1) the top bits are 0x20.
				stream.WriteByte((byte)((byte)FunID | ((byte)Function << 5)));
			}
		}
		#endregion

		#region SetBrightnessValue

		/// <summary>
		/// This class shares the SetBrightness function ID with SwiftElFuncSetBrightness. It is
		/// told apart only by the 0x80 flag in its header byte.
		/// </summary>
		[ElGroup(ElGroup.Actions, ElGroup.ActionsWithMototrboRadio)]
		[ElItemLocalization(ElCulture.En, "Set the value of the brightness MOTOTRBO", "Set the value of the Brightness")]
		[ElItemLocalization(ElCulture.Ru, "Установить значение яркости MOTOTRBO", "Установить значение яркости")]
		[XmlType("Radio_BrightnessValue_Set")]
		public class SwiftElFuncSetBrightnessValue : SwiftElFunction
		{
			/// <summary>
			/// The brightness level is sent as a raw byte, so its range is 0–255.
			/// </summary>
			private byte _value;
			[XmlAttribute]
			public byte Value
			{
				get { return _value; }
				set { _value = value; OnPropertyChanged("Value"); }
			}

			public SwiftElFuncSetBrightnessValue() : base(SwiftFunID.SetBrightness) { }

			public override void RenderParameters(Stream stream)
			{
				// 0x80 is sub-code 4 shifted left by five. None of the SetBrightnessFunction codes
				// is 4, so this header does not collide with them.
				stream.WriteByte((byte)((byte)FunID | 0x80));
				stream.WriteByte(Value);
			}
		}
		#endregion

		#region SetChannelOnly

		[ElGroup(ElGroup.Actions, ElGroup.ActionsWithMototrboRadio)]
		[ElItemLocalization(ElCulture.En, "Set the radio channel MOTOTRBO", "Switch channel")]
		[ElItemLocalization(ElCulture.Ru, "Установить радиоканал MOTOTRBO", "Переключить канал")]
		[ElItemDescription()]
		[XmlType("Radio_ChannelOnly_Set")]
		public class SwiftElFuncSetChannelOnly : SwiftElFunction
		{
			/// <summary>
			/// A new instance targets channel 1 rather than 0.
			/// </summary>
			private ushort _channel = 1;
			[XmlAttribute("Channel")]
			public ushort Channel
			{
				get { return _channel; }
				set { _channel = value; OnPropertyChanged("Channel"); }
			}

			public SwiftElFuncSetChannelOnly()
				: base(SwiftFunID.SetZoneChannel)
			{
			}

			public override void RenderParameters(Stream stream)
			{
				// The header byte comes from the base rendering with no sub-code bits. Zone 0 in
				// SwiftElFuncSetChannel produces the same bytes.
				base.RenderParameters(stream);
				// The ushort channel is widened and written with PackU32var after the header.
				Backbone.SwiftFormatter.PackU32var(stream, Channel);
			}
		}
		#endregion

		#region IncrementChannel

		[ElGroup(ElGroup.Actions, ElGroup.ActionsWithMototrboRadio)]
		[ElItemLocalization(ElCulture.En, "Increment the radio channel MOTOTRBO", "Incrementing channel")]
		[ElItemLocalization(ElCulture.Ru, "Инкремент радиоканала MOTOTRBO", "Инкремент канала")]
		[ElItemDescription()]
		[XmlType("Radio_Channel_Increment")]
		public class SwiftElFuncIncrementChannel : SwiftElFunction
		{
			/// <summary>
			/// This class shares the SetZoneChannel ID with the set-channel classes and writes no
			/// operands.
			/// </summary>
			public SwiftElFuncIncrementChannel() : base(SwiftFunID.SetZoneChannel) { }

			public override void RenderParameters(Stream stream)
			{
				// 0x60 is sub-code 3 (3 << 5), which sets it apart from plain set-channel (0), set
				// channel and zone (0x20), and decrement (0x80).
				stream.WriteByte((byte)((byte)FunID | 0x60));
			}
		}
		#endregion

		#region DecrementChannel

		[ElGroup(ElGroup.Actions, ElGroup.ActionsWithMototrboRadio)]
		[ElItemLocalization(ElCulture.En, "Decrement the radio channel MOTOTRBO", "Decrementing channel")]
		[ElItemLocalization(ElCulture.Ru, "Декремент радиоканала MOTOTRBO", "Декремент канала")]
		[ElItemDescription()]
		[XmlType("Radio_Channel_Decrement")]
		public class SwiftElFuncDecrementChannel : SwiftElFunction
		{
			public SwiftElFuncDecrementChannel() : base(SwiftFunID.SetZoneChannel) { }

			public override void RenderParameters(Stream stream)
			{
				// 0x80 is sub-code 4 (4 << 5). It is the only SetZoneChannel header with the top
				// bit set.
				stream.WriteByte((byte)((byte)FunID | 0x80));
			}
		}
		#endregion

		#region EmergencyControl

		[ElGroup(ElGroup.Actions, ElGroup.ActionsWithMototrboRadio)]
		[ElItemLocalization(ElCulture.En, "Start / stop system Emergency MOTOTRBO", "MotoRALNENEX Emergency")]
		[ElItemLocalization(ElCulture.Ru, "Запустить / остановить системную тревогу MOTOTRBO", "Тревога MotoRALNENEX")]
		[ElItemDescription()]
		[XmlType("Radio_Emergency")]
		public class SwiftElFuncEmergencyControl : SwiftElFunction
		{
			/// <summary>
			/// These values are placed in bits 5–7 of the header. All four codes fit, for example
			/// EnableEmergencyRemoteMonitor 4 &lt;&lt; 5 = 0x80.
			/// </summary>
			public enum EmergencyFunction : byte
			{
				EnterAlarm = 0x01,
				EnterCall = 0x02,
				ExitEmergency = 0x03,
				EnableEmergencyRemoteMonitor = 0x04
			}

			/// <summary>
			/// A new instance renders EnterAlarm, which is 0x20 ORed with FunID.
			/// </summary>
			private EmergencyFunction _function = EmergencyFunction.EnterAlarm;

			public SwiftElFuncEmergencyControl() : base(SwiftFunID.EmergencyControl) { }

			[XmlAttribute("Control")]
			public EmergencyFunction Function
			{
				get { return _function; }
				set { _function = value; OnPropertyChanged("Function"); }
			}

			public override void RenderParameters(Stream stream)
			{
				// The command is one byte. The chosen emergency action is encoded only in the
				// upper three bits.
				stream.WriteByte((byte)((byte)FunID | ((byte)Function << 5)));
			}
		}
		#endregion

		#region PrintExText

		[ElGroup(ElGroup.Actions, ElGroup.ActionsWithMototrboRadio)]
		[ElItemLocalization(ElCulture.En, "Display text on the screen MOTOTRBO within a specified time", "")]
		[ElItemLocalization(ElCulture.Ru, "Отобразить текст на дисплее MOTOTRBO в течении заданного времени", "")]
		[XmlType("Radio_Display_FormattedPrint")]
		public class SwiftElFuncPrintExText : SwiftElFunction
		{
			/// <summary>
			/// The region is serialized as the XML attribute "Line" and is placed in the header's
			/// upper bits when rendering.
			/// </summary>
			private TDisplayTextRegion m_displayRegion;
			[XmlAttribute("Line")]
			public TDisplayTextRegion DisplayRegion
			{
				get { return m_displayRegion; }
				set { m_displayRegion = value; OnPropertyChanged("DisplayRegion"); }
			}

			/// <summary>
			/// The value written to the stream is twice this number. The default of 10 is sent as
			/// 20.
			/// </summary>
			private ushort m_timedDisplay = 10;
			[XmlAttribute("Seconds")]
			public ushort TimedDisplay
			{
				get { return m_timedDisplay; }
				set { m_timedDisplay = value; OnPropertyChanged("TimedDisplay"); }
			}

			/// <summary>
			/// The selected global variable is sent by its numeric enum value, right after the
			/// doubled time.
			/// </summary>
			private GlobalVariable.TGlobalVariable m_param = GlobalVariable.TGlobalVariable.UserVariable1;
			[XmlAttribute("Variable")]
			public GlobalVariable.TGlobalVariable Param
			{
				get { return m_param; }
				set { m_param = value; OnPropertyChanged("Param"); }
			}

			private string m_text = "param %d";
			[XmlText]
			public string Text
			{
				get { return m_text; }
				set
				{
					m_text = value;
					OnPropertyChanged("Text");
					// Each assignment reports the string check at once. Validate runs the same
					// check again, so a whole-object validation still includes it.
					OnValidated(new Objects.Validation.ValidationPropertyInfo("Text", Objects.Validation.ValidationExtentions.ValidateString(m_text)));
				}
			}

			public SwiftElFuncPrintExText() : base(SwiftFunID.PrintExText) { }

			/// <summary>
			/// This adds the text check to whatever the base validation gathers and returns that
			/// same object.
			/// </summary>
			public override Objects.Validation.ValidationObjectInfo Validate()
			{
				var validInfo = base.Validate();
				validInfo.NestedValidation(new Objects.Validation.ValidationPropertyInfo("Text", Objects.Validation.ValidationExtentions.ValidateString(m_text)));
				return validInfo;
			}
			public override void RenderParameters(Stream stream)
			{
				// The operands follow in a fixed order: header with region, doubled seconds,
				// variable ID, then the text. Changing the order changes the message layout.
				stream.WriteByte((byte)((byte)FunID | ((byte)DisplayRegion << 5)));
				// TimedDisplay * 2 is computed in int, so even 65535 gives 131070 without overflow
				// before the cast to uint.
				Backbone.SwiftFormatter.PackU32var(stream, (uint)(TimedDisplay * 2));
				Backbone.SwiftFormatter.PackU32var(stream, (uint)Param);
				Backbone.SwiftFormatter.PackUnicodeString(stream, Text);
			}
		}
		#endregion
		
		#region PrintText

		[ElGroup(ElGroup.Actions, ElGroup.ActionsWithMototrboRadio)]
		[ElItemLocalization(ElCulture.En, "Display text on the screen MOTOTRBO within a specified time", "Text to display MotoRALNENEX")]
		[ElItemLocalization(ElCulture.Ru, "Отобразить текст на дисплее MOTOTRBO в течении заданного времени", "Текст на дисплей MotoRALNENEX")]
		[ElItemDescription()]
		[XmlType("Radio_Display_Print")]
		public class SwiftElFuncPrintText : SwiftElFunction
		{
			/// <summary>
			/// Text starts empty, unlike PrintExText's default. The region defaults to Region2 and
			/// the time to 10.
			/// </summary>
			private string _text = string.Empty;
			private TDisplayTextRegion _displayRegion = TDisplayTextRegion.Region2;
			private ushort _timedDisplay = 10;
			/// <summary>
			/// The alignment and font enums are nested inside SwiftElFuncStringToTxDataBuf. Their
			/// zero values, left alignment and Font14x30, add no prefix in GetData.
			/// </summary>
			private DataArrayFunctions.SwiftExFunctionsW.StringToTxDataBufFunctions.SwiftElFuncStringToTxDataBuf.TTextAlignment m_TextAlignment;
			private DataArrayFunctions.SwiftExFunctionsW.StringToTxDataBufFunctions.SwiftElFuncStringToTxDataBuf.TTextFont m_Font;

			[XmlAttribute("Line")]
			public TDisplayTextRegion DisplayRegion
			{
				get { return _displayRegion; }
				set { _displayRegion = value; OnPropertyChanged("DisplayRegion"); }
			}

			/// <summary>
			/// The getter always reports true and the setter ignores its value. XmlIgnore keeps
			/// this fixed flag out of the XML.
			/// </summary>
			[XmlIgnore()]
			public override bool IsContinuously { get { return true; } set { } }

			[XmlAttribute("Seconds")]
			public ushort TimedDisplay
			{
				get { return _timedDisplay; }
				set { _timedDisplay = value; OnPropertyChanged("TimedDisplay"); }
			}

			[XmlText]
			public string Text
			{
				get { return _text; }
				set
				{
					_text = value;
					OnPropertyChanged("Text");

					OnValidated(new Objects.Validation.ValidationPropertyInfo("Text", Objects.Validation.ValidationExtentions.ValidateString(_text)));
				}
			}

			/// <summary>
			/// GetData builds the text part of the command. It puts optional ESC-sequence prefixes
			/// in front of the user text and packs the result as one Unicode string. A font value
			/// of 2, for example, would add ESC "[02m" before the text. The method is virtual so a
			/// subclass can supply different payload bytes.
			/// </summary>
			protected virtual byte[] GetData()
			{
				var ms = new MemoryStream();
				var text = string.Empty;
				// 0x1b is the ESC character that starts each formatting prefix.
				var cESC = (char)0x1b;

				if (m_Font != DataArrayFunctions.SwiftExFunctionsW.StringToTxDataBufFunctions.SwiftElFuncStringToTxDataBuf.TTextFont.Font14x30 /*0*/)
				{
					text += string.Format("{0}[0{1}m", cESC, (int)m_Font);
				}

				// The alignment prefix comes after the font prefix and ends in 'F' instead of 'm'.
				if (m_TextAlignment != DataArrayFunctions.SwiftExFunctionsW.StringToTxDataBufFunctions.SwiftElFuncStringToTxDataBuf.TTextAlignment.AlignmentLeft /*0*/)
				{
					text += string.Format("{0}[0{1}F", cESC, (int)m_TextAlignment);
				}

				text += _text;

				// The prefixes and text are packed together, so they travel as a single string and
				// not as separate fields.
				Backbone.SwiftFormatter.PackUnicodeString(ms, text);

				byte[] result = ms.ToArray();

				return result;
			}

			[XmlAttribute("TextAlignment")]
			public DataArrayFunctions.SwiftExFunctionsW.StringToTxDataBufFunctions.SwiftElFuncStringToTxDataBuf.TTextAlignment TextAlignment
			{
				get { return m_TextAlignment; }
				set { m_TextAlignment = value; OnPropertyChanged("TextAlignment"); }
			}

			[XmlAttribute("Font")]
			public DataArrayFunctions.SwiftExFunctionsW.StringToTxDataBufFunctions.SwiftElFuncStringToTxDataBuf.TTextFont Font
			{
				get { return m_Font; }
				set { m_Font = value; OnPropertyChanged("Font"); }
			}

			public SwiftElFuncPrintText() : base(SwiftFunID.PrintText) { }

			public override Objects.Validation.ValidationObjectInfo Validate()
			{
				var validInfo = base.Validate();
				validInfo.NestedValidation(new Objects.Validation.ValidationPropertyInfo("Text", Objects.Validation.ValidationExtentions.ValidateString(_text)));
				return validInfo;
			}
			/// <summary>
			/// The cancel action is a CloseDisplay for the same region, so undoing a print clears
			/// only the region it wrote to.
			/// </summary>
			public override SwiftElFunction GetCancelFunction()
			{
				return new SwiftElFuncCloseDisplay() { DisplayRegion = DisplayRegion };
			}

			/// <summary>
			/// The layout matches PrintExText except that there is no variable ID. The packed
			/// string comes from GetData.
			/// </summary>
			public override void RenderParameters(Stream stream)
			{
				stream.WriteByte((byte)((byte)FunID | ((byte)DisplayRegion << 5)));
				// The seconds value is doubled here as in PrintExText. The default of 10 goes out
				// as 20.
				Backbone.SwiftFormatter.PackU32var(stream, (uint)(TimedDisplay * 2));
				byte[] data = GetData();
				stream.Write(data, 0, data.Length);
			}
		}
		#endregion

		#region CloseDisplay

		[ElGroup(ElGroup.Actions, ElGroup.ActionsWithMototrboRadio)]
		[ElItemLocalization(ElCulture.En, "Close display text on the screen MOTOTRBO", "Close display MotoRALNENEX")]
		[ElItemLocalization(ElCulture.Ru, "Закрыть текст на дисплее MOTOTRBO", "Закрыть текст на дисплей MotoRALNENEX")]
		[XmlType("Radio_Display_Close")]
		public class SwiftElFuncCloseDisplay : SwiftElFunction
		{
			private TDisplayTextRegion _displayRegion = TDisplayTextRegion.Region2;
			[XmlAttribute("Line")]
			public TDisplayTextRegion DisplayRegion
			{
				get { return _displayRegion; }
				set { _displayRegion = value; OnPropertyChanged("DisplayRegion"); }
			}
			/// <summary>
			/// This reuses the PrintText function ID. A close is encoded as a print command with a
			/// fixed time value and a minimal payload.
			/// </summary>
			public SwiftElFuncCloseDisplay() : base(SwiftFunID.PrintText) { }

			public override void RenderParameters(Stream stream)
			{
				stream.WriteByte((byte)((byte)FunID | ((byte)DisplayRegion << 5)));
				// Instead of a doubled user time, the time operand is always the constant 1.
				Backbone.SwiftFormatter.PackU32var(stream, 1u);
				// A single zero byte is written where a print command carries its packed string.
				stream.WriteByte(0x00);
			}
		}
		#endregion

		#region RssiLevelRequest

		[ElGroup(ElGroup.Actions, ElGroup.ActionsWithMototrboRadio)]
		[ElItemLocalization(ElCulture.En, "Get the signal strength MOTOTRBO RSSI", "Request RSSI")]
		[ElItemLocalization(ElCulture.Ru, "Получить уровень принимаемого радиосигнала MOTOTRBO RSSI", "Запросить RSSI")]
		[XmlType("Radio_Rssi_Request")]
		public class SwiftElFuncRssiLevelRequest : SwiftElFunction
		{
			/// <summary>
			/// No RenderParameters override is shown, so the bytes come entirely from the base
			/// class.
			/// </summary>
			public SwiftElFuncRssiLevelRequest() : base(SwiftFunID.RssiLevelRequest) { }
		}
		#endregion

		#region SendTms

		[ElGroup(ElGroup.Actions, ElGroup.ActionsForSendingData)]
		[ElItemLocalization(ElCulture.En, "Send text as TMS to Radio", "")]
		[ElItemLocalization(ElCulture.Ru, "Послать текст как Текстовое сообщение на заданное Радио", "")]
		[ElItemDescription()]
		[XmlType("TMS_Send_RemoteRadio")]
		public class SwiftElFuncSendTms : SwiftElFunction
		{
			/// <summary>
			/// CAI 0 together with RadioID 0 makes the message render without the address block.
			/// See RenderParameters.
			/// </summary>
			private byte m_cai = 0;
			[XmlAttribute]
			public byte CAI
			{
				get { return m_cai; }
				set
				{
					m_cai = value;
					OnPropertyChanged("CAI");
					OnValidated(ValidatePropCai());
				}
			}
			/// <summary>
			/// The CAI is checked alone first. Only if it passes is the CAI and radio ID pair
			/// checked together, so only the first failure is reported.
			/// </summary>
			Objects.Validation.ValidationInfo ValidatePropCai()
			{
				var vpi = Objects.Validation.MOTOtrbo.ValidateCai("CAI", m_cai);
				if (vpi.IsValidly)
					vpi = Objects.Validation.MOTOtrbo.ValidateTransportSettings("CAI", m_cai, m_radioId);
				return vpi;
			}

			private uint m_radioId = 0;
			[XmlAttribute("RadioId")]
			public uint RadioID
			{
				get { return m_radioId; }
				set
				{
					m_radioId = value;
					OnPropertyChanged("RadioID");
					OnValidated(ValidatePropRadioId());
				}
			}
			/// <summary>
			/// This mirrors ValidatePropCai. Setting either property runs the pair check with the
			/// other property's current value, so the result after one assignment can change once
			/// the other is set.
			/// </summary>
			Objects.Validation.ValidationInfo ValidatePropRadioId()
			{
				var vpi = Objects.Validation.MOTOtrbo.ValidateRadioId("RadioID", m_radioId);
				if (vpi.IsValidly)
					vpi = Objects.Validation.MOTOtrbo.ValidateTransportSettings("RadioID", m_cai, m_radioId);
				return vpi;
			}

			private string m_text = string.Empty;
			[XmlText]
			public string Text
			{
				get { return m_text; }
				set
				{
					m_text = value;
					OnPropertyChanged("Text");
					OnValidated(new Objects.Validation.ValidationPropertyInfo("Text", Objects.Validation.ValidationExtentions.ValidateString(m_text)));
				}

			}

			public SwiftElFuncSendTms() : base(SwiftFunID.SendTMS) { }

			/// <summary>
			/// Validate runs both property checks again along with the text check, so the pair rule
			/// is judged on the final values and not on what they were during assignment.
			/// </summary>
			public override Objects.Validation.ValidationObjectInfo Validate()
			{
				var validInfo = base.Validate();
				validInfo.NestedValidation(ValidatePropCai());
				validInfo.NestedValidation(ValidatePropRadioId());
				validInfo.NestedValidation(new Objects.Validation.ValidationPropertyInfo("Text", Objects.Validation.ValidationExtentions.ValidateString(m_text)));
				return validInfo;
			}

			public override void RenderParameters(Stream stream)
			{
				// The address block is written only when both values are nonzero. For example, CAI
				// 12 with RadioID 0 falls through to the plain header.
				if (CAI != 0 && RadioID != 0)
				{
					// The 0x20 sub-code tells the receiver that a CAI byte and a packed radio ID
					// follow the header.
					stream.WriteByte((byte)((byte)FunID | 0x20));
					stream.WriteByte((byte)CAI);
					Backbone.SwiftFormatter.PackU32var(stream, RadioID);
				}
				else
				{
					stream.WriteByte((byte)((byte)FunID));
				}

				// The text comes last in both branches.
				Backbone.SwiftFormatter.PackUnicodeString(stream, Text);
			}
		}
		#endregion

		#region PlayTone

		[ElGroup(ElGroup.Actions, ElGroup.ActionsWithMototrboRadio)]
		[ElItemLocalization(ElCulture.En, "Start / stop signal tone alert MOTOTRBO", "")]
		[ElItemLocalization(ElCulture.Ru, "Запустить / остановить сигнал тонального оповещения MOTOTRBO", "")]
		[XmlType("Radio_Tone_Play")]
		public class SwiftElFuncSendTone : SwiftElFunction
		{
			private ToneControls m_toneControl = ToneControls.Start;
			[XmlAttribute("Control")]
			public ToneControls ToneControl
			{
				get { return m_toneControl; }
				set { m_toneControl = value; OnPropertyChanged("ToneControl"); }
			}

			/// <summary>
			/// By default the tone is whichever ToneIdentifiers member has numeric value 0.
			/// </summary>
			private ToneIdentifiers m_tone = default(ToneIdentifiers);
			[XmlAttribute]
			public ToneIdentifiers Tone
			{
				get { return m_tone; }
				set { m_tone = value; OnPropertyChanged("Tone"); }
			}

			public SwiftElFuncSendTone() : base(SwiftFunID.SendTone) { }

			/// <summary>
			/// The cancel keeps the same tone and flips the control: Start and Stop swap, and
			/// Enable and Disable swap. Any other control value gives null, which means there is no
			/// cancel.
			/// </summary>
			public override SwiftElFunction GetCancelFunction()
			{
				SwiftElFuncSendTone cancel = new SwiftElFuncSendTone() { Tone = this.Tone };
				switch (this.ToneControl)
				{
					case ToneControls.Stop:
						cancel.ToneControl = ToneControls.Start;
						break;
					case ToneControls.Start:
						cancel.ToneControl = ToneControls.Stop;
						break;
					case ToneControls.Disable:
						cancel.ToneControl = ToneControls.Enable;
						break;
					case ToneControls.Enable:
						cancel.ToneControl = ToneControls.Disable;
						break;
					default:
						return null;
				}
				return cancel;
			}

			public override void RenderParameters(Stream stream)
			{
				// The shift is done in ushort, and the cast to byte keeps only the low eight bits.
				// A control value above 7 would lose its high bits.
				stream.WriteByte((byte)((byte)FunID | ((ushort)ToneControl << 5)));
				Backbone.SwiftFormatter.PackU32var(stream, (uint)(ushort)Tone);
			}

			/// <summary>
			/// The tone is cast by number into ContinuousToneIdentifiers, so the test asks whether
			/// that number is defined there, whatever the member names are.
			/// </summary>
			public static bool IsContinuousTone(ToneIdentifiers tone) { return Enum.IsDefined(typeof(ContinuousToneIdentifiers), (ContinuousToneIdentifiers)tone); }
		}
		#endregion

		#region SetChannel
		
		[ElGroup(ElGroup.Actions, ElGroup.ActionsWithMototrboRadio)]
		[ElItemLocalization(ElCulture.En, "Set the radio channel and radio zone MOTOTRBO", "Switch channel and zone")]
		[ElItemLocalization(ElCulture.Ru, "Установить радиоканал и радио зону MOTOTRBO", "Переключить канал и зону")]
		[ElItemDescription()]
		[XmlType("Radio_Channel_Set")]
		public class SwiftElFuncSetChannel : SwiftElFunction
		{
			private ushort m_channel;
			[XmlAttribute("Channel")]
			public ushort Channel
			{
				get { return m_channel; }
				set { m_channel = value; OnPropertyChanged("Channel"); }
			}

			/// <summary>
			/// Zone 0, the default, selects the channel-only encoding in RenderParameters.
			/// </summary>
			private ushort m_zone;
			[XmlAttribute("Zone")]
			public ushort Zone
			{
				get { return m_zone; }
				set { m_zone = value; OnPropertyChanged("Zone"); }
			}
			public SwiftElFuncSetChannel() : base(SwiftFunID.SetZoneChannel) { }

			public override void RenderParameters(Stream stream)
			{
				// With no zone, the bytes are identical to SwiftElFuncSetChannelOnly: base header,
				// then channel.
				if (Zone == 0)
				{
					base.RenderParameters(stream);
					Backbone.SwiftFormatter.PackU32var(stream, Channel);
				}
				else
				{
					// The 0x20 sub-code marks the variant with both operands. The channel is
					// written before the zone, so the receiver must read them in that order.
					stream.WriteByte((byte)((byte)FunID | 0x20));
					Backbone.SwiftFormatter.PackU32var(stream, Channel);
					Backbone.SwiftFormatter.PackU32var(stream, Zone);
				}
			}
		}
		#endregion
}
