using System;

namespace GALVETIX.Swift.Messages.Swift.Messages.GetSet
{
    /// <summary>
    /// Specifies which parameters are included in messages body.
    /// </summary>
    [Flags]
    public enum AccelerometerParamsMask : uint
    {
        TiltThreshold = 0x00000001,

        // Bug in Com1, xor 14 to produce correct values... shift 1 is volume
        //   0 is axis
        TiltRefOrientation = 0x0E,// 1110 
        VibrationThreshold = 0x00000010,
        AccelerometerFlags = 0x00000020,
        ManDawnTimeout = 0x00000040,
        NoMovementTimeout = 0x00000080,
        ContinuousToneTimeout = 0x00000100,
        ToneOffsetTimeout = 0x00000200,
        RalrenexEmergencyTimeout = 0x00000400,
        EmergencyTimeout = 0x00000800,
        MomentaryTone = 0x00001000,
        ContinuousTone = 0x00002000,
        ToneOffset = 0x00004000,

        /// crash detect data
        CrashThreshold = 0x00008000,
        CrashPreDetectTimeout = 0x00010000,
        CrashPostDetectTimeout = 0x00020000,

        /// emergency tone identifier
        EmergencyToneIdentifier = 0x00040000,
        EmergencyToneRepeatTimeout = 0x00080000,

        /// Lone worker parameters
        LoneWorkerMomentaryToneIdentifier = 0x00100000,
        LoneWorkerTimeout = 0x00200000
    }
}
