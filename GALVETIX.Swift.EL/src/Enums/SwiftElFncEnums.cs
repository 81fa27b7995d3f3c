namespace GALVETIX.Swift.EL.Enums
{
    /// <summary>
    /// These are byte-sized codes with no 0x05 member, so a raw 5 maps to no name.
    /// </summary>
    public enum CallState : byte
    {
        CallDecoded = 0x01,
        CallInProgress = 0x02,
        CallEnded = 0x03,
        CallInitiated = 0x04,
        NoAck = 0x06,
        CallInHangtime = 0x07,
        CallDecodedClear = 0x08,
        CallDecodedKeyMatched = 0x09,
        CallDecodedKeyMismatched = 0x0A,
        CallBusyQueued = 0x0B,
        ChannelAssigned = 0x0C,
        SystemDenial = 0x0D,
        CallRing = 0x0E
    }

    /// <summary>
    /// The value selects the operand form: none, a constant, or a second global variable.
    /// </summary>
    public enum TArithmeticType : byte
    {
        /// <summary>
        /// Выполнение унарной арифметической операции с GV.
        /// </summary>
        Unary = 0x00,

        /// <summary>
        /// Выполнение арифметической операции  над значением GV и Постоянной.
        /// </summary>
        WConst = 0x01,

        /// <summary>
        /// Выполнение арифметической операции  над значением GV и другой GV.
        /// </summary>
        WVariable = 0x02,
    }
}
