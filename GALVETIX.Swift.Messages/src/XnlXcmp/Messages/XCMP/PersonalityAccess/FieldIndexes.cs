/*
 * Ushort indexes of channel personality fields such as frequencies, squelch, signaling codes,
 * timers and power.
 */
namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.PersonalityAccess
{
    public enum FieldIndexes : ushort
    {
        RxFrequency = 0x0001,
        /// <summary>
        /// Each Rx/Tx pair has Tx one above Rx, e.g. RxDplCode 0x20 and TxDplCode 0x21.
        /// </summary>
        TxFrequency = 0x0002,
        RxDplInvert = 0x0007,
        TxDplInvert = 0x0008,
        ChannelAlias = 0x000F,
        ChannelBandwidth = 0x0010,
        UserSelectableTalkaroundState = 0x0011,
        SquelchValue = 0x0015,
        PersonalityType = 0x0016,
        RxReferenceFrequency = 0x0017,
        TxReferenceFrequency = 0x0018,
        SlotAssignment = 0x001A,
        TxPowerState = 0x001C,
        RxVrisSquelchType = 0x001D,
        TxVrisSquelchType = 0x001E,
        RxDplCode = 0x0020,
        TxDplCode = 0x0021,
        RxTplFrequency = 0x0023,
        TxTplFrequency = 0x0024,
        TxInhibitOptions = 0x0026,
        /// <summary>
        /// The three timeout timer fields are contiguous, 0x27 to 0x29.
        /// </summary>
        TxTimeOutTimer = 0x0027,
        TxTimeOutWarningTimer = 0x0028,
        TxTimeOutTimerRekeyDelay = 0x0029,
        EmphasisSelection = 0x002A,
        PlDplRequiredData = 0x002C,
        ArsEnable = 0x002D,
        ColorCode = 0x002F,
        AfcEnable = 0x0030
    }
}
