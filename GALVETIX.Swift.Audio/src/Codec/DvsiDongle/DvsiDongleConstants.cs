namespace GALVETIX.Swift.Audio.Codec.DvsiDongle
{
    public static class DvsiDongleConstants
    {
        /// <summary>
        /// Leading byte of every packet sent to the dongle.
        /// </summary>
        public const byte START_BYTE = 0x61;    //! Every packet to the DVSI dongle including checksum

        /// <summary>
        /// Marks the parity field in a packet.
        /// </summary>
        public const byte PKT_PARITY = 0x2f;

        //! Audio Control Packet Arguments
        public const byte PKT_CHANNEL0 = 0x40;  //! Receive Decode
        public const byte PKT_CHANNEL1 = 0x41;  //! Channel 1 connection (DVSI-Speak)
        public const byte PKT_CHANNEL2 = 0x42;  //! Channel 2 connection (DVSI-Mem)

        //! Audio Control Command/Options
        public const byte PKT_ECMODE = 0x05;    //! Sets Encoder into ENCODE mode
        public const byte PKT_DCMODE = 0x06;    //! Sets Decoder into DECODE mode
        public const byte PKT_RATET = 0x09;     //! Sets encode mode to TONEenc
        public const byte PKT_RATEP = 0x0A;     //! Sets encode mode to PCMenc

        public const byte PKT_INIT = 0x0B;      //! Inits AMBE2000 Chip Specially indicated for ACELP
        public const byte PKT_LOWPOWER = 0x10;  //! Sets dongle into low-power mode

        //! Channel Format Packet Command/Options
        public const byte PKT_CHANFMT = 0x15;	// Channel Format (How many bits are there in each Channel packet/Speech packet of Ambe)
        public const byte PKT_SPCHFMT = 0x16;	// Speech Format (Specify the format of Pcm speech frame)

        //! Misc Information Packet Args
        public const byte PKT_PRODID = 0x30;	//!Get ProductID
        public const byte PKT_VERSTRING = 0x31;	// Get Version String
        public const byte PKT_COMPAND = 0x32;	// Select A Law , U Law

        //! Misc Control Command/Options
        public const byte PKT_HALT = 0x35;		//! issue'd to indicate recovery from dropped link (if do above)
        /// <summary>
        /// This code travels from the dongle to the host, not from the host to the dongle.
        /// </summary>
        public const byte PKT_READY = 0x39;		//! ready status code *out* of dongle (return to PC)
        public const byte PKT_RESET = 0x33;		//! issue'd at start up - complete reset and default config
        public const byte PKT_RESETSOFTCFG = 0x34;	// Reset the configuration of the dongle
        public const byte PKT_GETCFG = 0x36;	//! get dongle's config into to be read by read ..
        public const byte PKT_READCFG = 0x37;	//! configuration write to dongle into host NVRAM

        /// <summary>
        /// Accepted only when bit 2 of the dongle configuration is set.
        /// </summary>
        public const byte PKT_PARITYMODE = 0x3f; //! Bit 2 of configuration must be set in order to issue this command

        // ATIS Commands/Args
        public const byte PKT_DELAYNUS = 0x49;		//! Voice Shaping Delay	Negative priority user
        public const byte PKT_DELAYNNS = 0x4A;		//! Voice Shaping Delay Neg. prio network
        public const byte PKT_RTSTHRESH = 0x4E;		//! set RTS threshold (bytes)
        public const byte PKT_GAIN = 0x4B;
    }
}
