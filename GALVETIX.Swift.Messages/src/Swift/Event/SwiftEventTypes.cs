namespace GALVETIX.Swift.Messages.Swift.Event
{
    /// <summary>
    /// Codes below 0x80 carry a one-byte parameter and codes from 0x80 up are variable length; user
    /// events 16 to 19 fall in the one-byte range.
    /// </summary>
    public enum SwiftEventTypes : byte
    {
        //  1.12.1 1-byte parameter events
        StartOfTheDevice = 0x00,// Start Of The Device	= 0
        GpsIsLost = 0x01,       // GPS is lost			= 1
        GpsIsFound = 0x02,		// GPS is found			= 2
        RadioIsNotAccessible = 0x03,// Radio is not accessible	= 3
        RadioIsAccessible = 0x04,   // Radio is accessible	= 4
        MaxParkingTime = 0x05,		// Max. parking time	= 5
        ManDown = 0x06,		// Man Down	= 6
        NoMovement = 0x07,	// No Movement Indication	= 7
        TAccelerometerReset = 0x08,		// Accelerometer Reset (Button pressed sequence)
        TShutDownOfTheDevice = 0x09,	// Shut-down of the device
        CrashDetected = 0x0A,				// Crash Detected 
        LoneWorker = 0x0B,           // Lone worker

        //  1.12.2 Variable length events
        SystemTimeError = 0x80,     // Event 128 - System Time Error
        /// <summary>
        /// 0x92 is defined further down as TFuel, so the variable-length codes are not listed in
        /// order.
        /// </summary>
        TimeCorrection = 0x81,      // Event 129 - Time Correction
        BatteryDischarge = 0x82,    // Event 130 - Battery Discharge     
        InputPinState = 0x90,       // Event 144 - Input Pin state on/off
        OutputPinState = 0x91,      // Event 145 - Output Pin state on/off
        IndoorData = 0x93,          // Event 147 - Indoor data
        VarLenData = 0x94,          // Event 148 - Variable length event
        FormsData = 0x95,           // Event 149 - forms data
        ReportData = 0x97,          // Event 151 - report data

        TFuel = 0x92,               // Event 146 - Fuel level
        
        //One parameter SWIFT events
        UserEvent1 = 16,	// software user defined event #1
        UserEvent2 = 17,	// software user defined event #2
        UserEvent3 = 18,	// software user defined event #3
        UserEvent4 = 19,	// software user defined event #4


        // SWIFT events with 1 WORD parameter
        UserEventWParam1 = 132,		// software user defined event #1 with 1 word parameter value
        UserEventWParam2 = 133,		// software user defined event #2 with 1 word parameter value
        UserEventWParam3 = 134,		// software user defined event #3 with 1 word parameter value
        UserEventWParam4 = 135,		// software user defined event #4 with 1 word parameter value

        // SWIFT events with 2 WORD parameter
        UserEventW2Param1 = 136,	// software user defined event #1 with 2 word parameter values - Current Time and Battery Voltage
        UserEventW2Param2 = 137,	// software user defined event #2 with 2 word parameter values - Customer Code and Runtime Code
        UserEventW2Param3 = 138,	// software user defined event #3 with 2 word parameter values - Task ID and Battery Charging Current
        UserEventW2Param4 = 139,	// software user defined event #4 with 2 word parameter values - Current X-Axis and Y-Axis Inclination
    }
}
