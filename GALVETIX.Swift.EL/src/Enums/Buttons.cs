using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Properties;

namespace GALVETIX.Swift.EL.Enums
{
    /// <summary>
    ///     PUI state
    /// </summary>
    public enum PuiState : byte
    {
        /// <summary>
        /// The state is a single byte: 0x00 for release and 0x01 for press.
        /// </summary>
        Release = 0x00,
        Press = 0x01
    }

    /// <summary>
    /// Opcodes are 16-bit and listed by device area, not numeric order. For example, 0x008B,
    /// 0x0082, 0x0081 and 0x008C are interleaved, so search the whole list for reuse before adding
    /// one. Keypad digits run from 0x0030 to 0x0039, the ASCII codes of the digits, and
    /// MototrboButtons shares these numbers.
    /// </summary>
    public enum ButtonControlOpcode : ushort
    {
        /// <summary>
        ///     ON/OFF button on the portable
        /// </summary>
        BttnOn_Off = 0x0000,

        /// <summary>
        ///     Push To Talk button on the portable or microphone
        /// </summary>
        BttnPTT = 0x0001,

        /// <summary>
        ///     Rotary Volume knob on the portable
        /// </summary>
        BttnRotaryVolume = 0x0002,

        /// <summary>
        ///     Emergency footswitch
        /// </summary>
        BttnEmergencyFootswitch = 0x0003,

        /// <summary>
        ///     Rotary channel selector knob on the portable
        /// </summary>
        BttnRotaryChannel = 0x0004,

        /// <summary>
        /// 0x0005 and 0x0008 are unassigned between the neighbouring opcodes.
        /// </summary>
        BttnHUB = 0x0006,

        /// <summary>
        ///     Ignition sense line
        /// </summary>
        BttnIgnitionSense = 0x0007,

        /// <summary>
        ///     DSRR Only - Voice Operated Transmit (VOX) or push-to-talk (PTT)
        /// </summary>
        BttnVOX_PTT = 0x0009,

        /// <summary>
        ///     Keypad digit zero on the portable / microphone
        /// </summary>
        BttnKeypad0 = 0x0030,

        /// <summary>
        ///     Keypad digit one on the portable / microphone
        /// </summary>
        BttnKeypad1 = 0x0031,

        /// <summary>
        ///     Keypad digit two on the portable / microphone
        /// </summary>
        BttnKeypad2 = 0x0032,

        /// <summary>
        ///     Keypad digit three on the portable / microphone
        /// </summary>
        BttnKeypad3 = 0x0033,

        /// <summary>
        ///     Keypad digit four on the portable / microphone
        /// </summary>
        BttnKeypad4 = 0x0034,

        /// <summary>
        ///     Keypad digit five on the portable / microphone
        /// </summary>
        BttnKeypad5 = 0x0035,

        /// <summary>
        ///     Keypad digit six on the portable / microphone
        /// </summary>
        BttnKeypad6 = 0x0036,

        /// <summary>
        ///     Keypad digit seven on the portable / microphone
        /// </summary>
        BttnKeypad7 = 0x0037,

        /// <summary>
        ///     Keypad digit eight on the portable / microphone
        /// </summary>
        BttnKeypad8 = 0x0038,

        /// <summary>
        ///     Keypad digit nine on the portable / microphone
        /// </summary>
        BttnKeypad9 = 0x0039,

        /// <summary>
        ///     Keypad asterisk on the portable / microphone
        /// </summary>
        BttnKeypadAstrx = 0x003A,

        /// <summary>
        ///     Keypad grid/pound on the portable / microphone
        /// </summary>
        BttnKeypadGrid = 0x003B,

        /// <summary>
        ///     Volume up button on the portable / microphone
        /// </summary>
        BttnVolumeUp = 0x0050,

        /// <summary>
        ///     Volume down button on the portable / microphone
        /// </summary>
        BttnVolumeDown = 0x0051,

        /// <summary>
        ///     Push-Dial (Mode, Channel Up) button on the portable / microphone
        /// </summary>
        BttnMode_channelUp = 0x0052,

        /// <summary>
        ///     Push-Dial (Mode, Channel Down) button on the portable / microphone
        /// </summary>
        BttnMode_channelDown = 0x0053,

        /// <summary>
        ///     Softkey Select or OK button on the portable / microphone
        /// </summary>
        BttnSelect_OK = 0x0055,

        /// <summary>
        ///     Combined Volume Control and Channel Knob
        /// </summary>
        BttnCombinedVolumeAndChannel = 0x005B,

        /// <summary>
        ///     Combined menu up/down scroll and OK button on the portable
        /// </summary>
        BttnCombinedMenuAndOK = 0x005C,

        /// <summary>
        ///     Side top, purple button on the portable
        /// </summary>
        BttnPortableSideTop_Purple = 0x0060,

        /// <summary>
        ///     Side middle button on the portable
        /// </summary>
        BttnPortableSideMiddle = 0x0061,

        /// <summary>
        ///     Side bottom button on the portable
        /// </summary>
        BttnPortableSideBottom = 0x0062,

        /// <summary>
        ///     Navigation cluster with 9 buttons on the portable / microphone,
        ///     this opcode is for the “previous message” button, other navigation buttons are
        ///     predetermined as described above
        /// </summary>
        BttnLeftArrow = 0x0080,

        /// <summary>
        ///     Navigation cluster with 9 buttons on the portable or microphone
        /// </summary>
        BttnMenu = 0x008B,

        /// <summary>
        ///     Navigation cluster with 9 buttons on the portable or microphone
        /// </summary>
        BttnRightArrow = 0x0082,

        /// <summary>
        ///     Navigation cluster with 9 buttons on the portable or microphone
        /// </summary>
        BttnUpArrow = 0x0087,

        /// <summary>
        ///     Navigation cluster with 9 buttons on the portable or microphone
        /// </summary>
        BttnDownArrow = 0x0088,

        //Home (Backwards) button on the portable / microphone 
        BttnHome_Back = 0x0081,

        /// <summary>
        ///     Navigation cluster with 9 buttons on the portable or microphone
        /// </summary>
        BttnBack_Home = 0x008C,

        /// <summary>
        ///     Accessory button with no Orange button pressed dot on the portable / microphone
        /// </summary>
        BttnAccyNoDot = 0x0090,

        /// <summary>
        ///     Accessory button with orange button pressed dot on the portable / microphone
        /// </summary>
        BttnAccy1Dot = 0x0091,

        /// <summary>
        ///     Accessory button with twice orange button pressed dot on the portable / microphone
        /// </summary>
        BttnAccy2Dot = 0x0092,

        /// <summary>
        ///     Orange button on the portable / microphone
        /// </summary>
        BttnRadioOrange = 0x0094,

        /// <summary>
        ///     Accessory Orange button on the portable / microphone
        /// </summary>
        BttnAccyOrange = 0x0097,

        /// <summary>
        ///     Radio-specific programmable button #1
        /// </summary>
        BttnRadioProg1 = 0x00A0,

        /// <summary>
        ///     Radio-specific programmable button #2
        /// </summary>
        BttnRadioProg2 = 0x00A1,

        /// <summary>
        ///     Radio-specific programmable button #3
        /// </summary>
        BttnRadioProg3 = 0x00A2,

        /// <summary>
        ///     Radio-specific programmable button #4
        /// </summary>
        BttnRadioProg4 = 0x00A3,

        /// <summary>
        ///     Primary accessory detection line
        /// </summary>
        BttnPrimaryAccyDetect = 0x00B1,

        /// <summary>
        ///     APX NEXT button with orange color flag
        /// </summary>
        BttnTelemetryVIO_0 = 0x00B4,

        /// <summary>
        ///     APX NEXT button with green color flag
        /// </summary>
        BttnTelemetryVIO_1 = 0x00B5,

        /// <summary>
        ///     APX NEXT button with yellow color flag
        /// </summary>
        BttnTelemetryVIO_2 = 0x00B6,

        /// <summary>
        ///     APX NEXT button with purple color flag
        /// </summary>
        BttnTelemetryVIO_3 = 0x00B7,

        /// <summary>
        ///     APX NEXT button with purple color flag
        /// </summary>
        BttnTelemetryVIO_4 = 0x00B8,

        /// <summary>
        ///     Button that closes the GPIO switch in the radio
        /// </summary>
        BttnMAP_GPIOSwitch = 0x00BE,

        /// <summary>
        ///     Button, button connected, Bluetooth connection, this opcode is 16- bit Bluetooth address length + mode: 
        ///     0 - button released, 1 - new button pressed (first time the control data was started) and 2 - button pressed
        /// </summary>
        BttnBTLinkStatus = 0x00BF,
    }
}
