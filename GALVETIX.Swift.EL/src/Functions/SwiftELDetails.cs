namespace GALVETIX.Swift.EL.Functions
{
	/// <summary>
	/// Opcodle's of the Button Id's
	/// While using these
	/// Prefix BTTN_ refers to Button
	/// Prefix BTNS_ refers to Buttons
	/// Prefix BTNO_ refers to Button OPTIONAL
	/// </summary>
	public enum ButtonControlOpcode : ushort
	{
		/// <summary>
		/// "BTTN_ON_OFF" Left side button
		/// </summary>
		BttnOn_Off = 0x00,
		/// <summary>
		/// "BTTN_PTT"Red Button
		/// </summary>
		BttnPTT = 0x01,
		/// <summary>
		/// "BTTN_ROTARYVOLUME" left side up and down arrows
		/// </summary>
		BttnRotaryVolume,
		/// <summary>
		/// "BTTN_EMERGENCYFOOTSWITCH" left theor right side
		/// </summary>
		BttnEmergencyFootswitch,
		/// <summary>
		/// "BTTN_ROTARYCHANNEL" Channel changing arrows
		/// </summary>
		BttnRotaryChannel,
		/// <summary>
		/// "BTTN_HUB"
		/// </summary>
		BttnHUB = 0x06,
		/// <summary>
		/// "BTTN_IGNITIONSENSE" Sense wire for engine
		/// </summary>
		BttnIgnitionSense,
		/// <summary>
		/// "BTTN_VOX_PTT" Voice operated
		/// </summary>
		BttnVOX_PTT = 0x09,

		#region Keypad's

		/// <summary>
		/// "BTTN_KEYPAD0" Number 0
		/// </summary>
		BttnKeypad0 = 0x30,
		/// <summary>
		/// "BTTN_KEYPAD1" Number 1
		/// </summary>
		BttnKeypad1,
		/// <summary>
		/// "BTTN_KEYPAD2" Number 2
		/// </summary>
		BttnKeypad2,
		/// <summary>
		/// "BTTN_KEYPAD3" Number 3
		/// </summary>
		BttnKeypad3,
		/// <summary>
		/// "BTTN_KEYPAD4" Number 4
		/// </summary>
		BttnKeypad4,
		/// <summary>
		/// "BTTN_KEYPAD5" Number 5
		/// </summary>
		BttnKeypad5,
		/// <summary>
		/// "BTTN_KEYPAD6" Number 6
		/// </summary>
		BttnKeypad6,
		/// <summary>
		/// "BTTN_KEYPAD7" Number 7
		/// </summary>
		BttnKeypad7,
		/// <summary>
		/// "BTTN_KEYPAD8" Number 8
		/// </summary>
		BttnKeypad8,
		/// <summary>
		/// "BTTN_KEYPAD9" Number 9
		/// </summary>
		BttnKeypad9,
		/// <summary>
		/// "BTTN_KEYPAD * " Star symbol
		/// </summary>
		BttnKeypadAstrx,
		/// <summary>
		/// "BTTN_KEYPAD # "  Grid | # | symbol
		/// </summary>
		BttnKeypadGrid,

		#endregion

		//! Wf20 Handset buttons

		//------------------------------------------------

		#region Buttons
		/// <summary>
		/// "BTTN_VOLUMEUP" Volume up; upper left side button (using with left)
		/// </summary>
		BttnVolumeUp = 0x50,
		/// <summary>
		/// "BTTN_VOLUMEDOWN" Volume down; lower left side button(using with left)
		/// </summary>
		BttnVolumeDown,
		/// <summary>
		/// "BTTN_MODECHANNELUP" Mode or chanell up; upper right side button (using with left)
		/// </summary>
		BttnMode_channelUp,
		/// <summary>
		/// "BTTN_MODECHANNELDOWN" Mode or chanell down; lower right side button (using with left)
		/// </summary>
		BttnMode_channelDown,
		/// <summary>
		/// "BTTN_SELECT" Select, OK! Middle button ( using with left)
		/// </summary>
		BttnSelect_OK = 0x55,
		/// <summary>
		/// "BTTN_COMBINEDVOLUSELECT"
		/// </summary>
		BttnCombinedVolumeAndChannel = 0x5B,
		/// <summary>
		/// "BTTN_SIDETOP"
		/// </summary>
		BttnCombinedMenuAndOK = 0x5C,
		/// <summary>
		/// "BTTN_PORTABLE_SIDE_TOP" Red / Purple button. 
		/// </summary>
		BttnPortableSideTop_Purple = 0x60,
		/// <summary>
		/// "BTTN_PORTABLE_SIDE_MIDDLE"
		/// </summary>
		BttnPortableSideMiddle,
		/// <summary>
		/// BTTN_PORTABLE_SIDE_BOTTOM
		/// </summary>
		BttnPortableSideBottom,

		#endregion

		//------------------------------------------------

		#region Arrows!

		/// <summary>
		/// BTN_LEFTARROW
		/// </summary>
		BttnLeftArrow = 0x80,
		/// <summary>
		/// BTTN_HOME_BACK
		/// </summary>
		BttnHome_Back,
		/// <summary>
		/// BTTN_RIGHTARROW3
		/// </summary>
		BttnRightArrow,

		/// <summary>
		/// BTTN_UPARROW
		/// </summary>
		BttnUpArrow = 0x87,

		/// <summary>
		/// BTTN_DOWNARROW
		/// </summary>
		BttnDownArrow,


		/// <summary>
		/// BTTN_MENU_BUTTON_MIDDLE
		/// </summary>
		BttnMenu = 0x8B,
		/// <summary>
		/// BTTN_ARROW_BUTTON_HOME_BACK3
		/// </summary>
		BttnBack_Home,

		/// <summary>
		/// BTTN_ACCY_NODOT
		/// </summary>
		BttnAccyNoDot = 0x90,
		/// <summary>
		/// BTTN_ACCY1DOT
		/// </summary>
		BttnAccy1Dot,
		/// <summary>
		/// BTTN_ACCY2DOT
		/// </summary>
		BttnAccy2Dot,


		/// <summary>
		/// BTTN_RADIO_ORANGE
		/// </summary>
		BttnRadioOrange = 0x94,
		/// <summary>
		/// BTTN_ACCY_ORANGE
		/// </summary>
		BttnAccyOrange = 0x97,


		/// <summary>
		/// BTTN_RADIO_PROG1
		/// </summary>
		BttnRadioProg1 = 0xA0,
		/// <summary>
		/// BTTN_RADIO_PROG2
		/// </summary>
		BttnRadioProg2,
		/// <summary>
		/// BTTN_RADIO_PROG3
		/// </summary>
		BttnRadioProg3,
		/// <summary>
		/// BTTN_RADIO_PROG4
		/// </summary>
		BttnRadioProg4,

		/// <summary>
		/// BTTN_PRIMARY_ACCYDETECT
		/// </summary>
		BttnPrimaryAccyDetect = 0xB1,

		/// <summary>
		/// BTTN_TELEMETRY_VIO0
		/// </summary>
		BttnTelemetryVIO_0 = 0xB4,

		/// <summary>
		/// BTTN_TELEMETRY_VIO1
		/// </summary>
		BttnTelemetryVIO_1,

		/// <summary>
		/// BTTN_TELEMETRY_VIO2
		/// </summary>
		BttnTelemetryVIO_2,

		/// <summary>
		/// BTTN_TELEMETRY_VIO3
		/// </summary>
		BttnTelemetryVIO_3,

		/// <summary>
		/// BTTN_TELEMETRY_VIO4
		/// </summary>
		BttnTelemetryVIO_4,

		/// <summary>
		/// Values without an explicit number follow the previous member, so BttnTelemetryVIO_4 is
		/// 0xB8. The gap up to 0xBE is not used.
		/// </summary>
		BttnMAP_GPIOSwitch = 0xBE,

		/// <summary>
		/// radio bluetooth connected (red), pairable (flashing red) and not connected (off)
		/// </summary>
		BttnBTLinkStatus = 0xBF,

		#endregion

	}

	/// <summary>
	/// PUI State
	/// </summary>
	public enum PuiState : byte
	{
		/// <summary>
		///	The button was released.
		/// </summary>
		Release = 0x00,
		/// <summary>
		/// The button was pressed.
		/// </summary>
		Press = 0x01,
	}
}
