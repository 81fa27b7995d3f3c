using System;

namespace GALVETIX.Swift.Messages.Swift.Messages.GetSet
{
    /// <summary>
    /// Specifies state.
    /// </summary>
    [Flags]
    public enum AccelerometerFlags : ushort
    {
        // Accelerometer initialization status
        ACCELEROMETER_FLAG_NOINIT           = 0x0001,

        // Tilt status
        ACCELEROMETER_FLAG_NOFIXTILT        = 0x0002,

        // Man down status
        ACCELEROMETER_FLAG_MANDOWN          = 0x0004,

        // No movement detected
        ACCELEROMETER_FLAG_NOMOVEMENT       = 0x0008,

        // Accelerometer Task was started
        ACCELEROMETER_FLAG_STARTED          = 0x0010,

        // Crash detection flag
        ACCELEROMETER_FLAG_CRASHDETECT      = 0x0020,

        // Button reset in progress
        ACCELEROMETER_FLAG_BTTN_RESET       = 0x0040,

        // Indication that accelerometer is in Lone Worker mode
        FLAG_LONE_WORKER                    = 0x0080
    }
}
