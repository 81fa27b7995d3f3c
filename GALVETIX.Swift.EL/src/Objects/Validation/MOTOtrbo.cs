/*
 * Holds the ranges and defaults for radio addressing: radio IDs, CAI values, UDP ports, zones and
 * channels. Its static checks each return a ValidationPropertyInfo. ValidateRadioDestination runs
 * the CAI check, the radio ID check and the CAI/radio ID pairing check in turn, and returns the
 * first failure.
 */
namespace GALVETIX.Swift.EL.Objects.Validation
{
	using GALVETIX.Swift.EL.Properties;

    public static class MOTOtrbo
	{
		// RADIO ID valid range: 1 ~ 16776415
		public const uint MinRadioId = 1;
		public const uint DefaultBaseRadioId = 64250;
		public const uint MaxRadioId = 16776415;

		// CAI valid range: 1 ~ 126
		public const byte MaxCai = 126;
		public const byte DefaultCai = 12;
		public const byte DefaultCaiIp = 13;
		/// <summary>
		/// Group CAI values run from 225 to 239 inclusive, outside the individual range of 1 to
		/// 126.
		/// </summary>
		public const byte MinGroupCai = 0x00E1;   // 225
		public const byte MaxGroupCai = 0x00EF;   // 239
		public const byte DefaultGroupCai = 225;       // 225

		// Transport UDP port
		// 1024 ~ 65535
		public const ushort MinUdpPort = 1024;
		public const ushort DefaultServerSwiftPort = 4104;
		public const ushort DefaultServerGsmPort = 4180;
		public const ushort DefaultServerForwardPort = 0x0FAB;	// 4011;

		public const ushort DefaultIpCapablePeripheralPort = 7104;
		public const ushort DefaultIpDevicePort = 4104;
		public const ushort DefaultObDevicePort = 0x0FA4;	    // 4004

		// Radio Zone
		public const ushort MinRadioZone = 0;	// 0: means current zone
		public const ushort MaxRadioZone = 65535;
		public const ushort CurrentRadioZone = 0;

		// Radio channel
		public const ushort MinRadioChannel = 1;
		public const ushort MaxRadioChannel = 65535;
		/// <summary>
		/// 0 marks an undetermined channel, which ValidateChannel rejects.
		/// </summary>
		public const ushort UndeterminedRadioChannel = 0;

		public static ValidationPropertyInfo ValidateTransportSettings(string propertyName, byte cai, uint radioId)
		{
			// The CAI and the radio ID must be both zero or both non-zero. For example, CAI 12
			// with radio ID 0 is Invalid.
			if (cai == 0 && radioId != 0
				|| cai != 0 && radioId == 0)
			{
				return new ValidationPropertyInfo(propertyName, ValidationResults.Invalid, Resources.Validation_WrongTransportParams);
			}
			return new ValidationPropertyInfo(propertyName, ValidationResults.Success);
		}

		public static bool IsGroupCai(byte cai)
		{
			return cai >= MinGroupCai && cai <= MaxGroupCai;
		}

		public static bool IsRadioCai(byte cai)
		{
			return (cai > 0 && cai <= MaxCai);
		}

		/// <summary>
		/// Accepts 1–126 or 225–239. The values 0, 127–224 and 240–255 fail.
		/// </summary>
		public static ValidationPropertyInfo ValidateCai(string propertyName, byte cai)
		{
			if (!IsRadioCai(cai) && !IsGroupCai(cai))
			{
				return new ValidationPropertyInfo(propertyName, ValidationResults.Invalid, Resources.Validation_WrongTransportParams_MaxCAI);
			}
			return new ValidationPropertyInfo(propertyName, ValidationResults.Success);
		}

		public static ValidationPropertyInfo ValidateRadioDestination(string propertyName, byte cai, uint radioId)
		{
            // ValidateCai rejects CAI 0, so the final pairing check only catches a non-zero CAI
            // with radio ID 0. For example, CAI 12 with ID 0 passes both earlier checks and then
            // fails there.
            var cancelValidationInfo = ValidateCai(propertyName, cai);
            if (!cancelValidationInfo.IsValidly)
            {
                return cancelValidationInfo;
            }

            cancelValidationInfo = ValidateRadioId(propertyName, radioId);
            if (!cancelValidationInfo.IsValidly)
            {
                return cancelValidationInfo;
            }

            return ValidateTransportSettings(propertyName, cai, radioId);
        }

        /// <summary>
        /// Checks only the upper bound of 16776415, so radio ID 0 passes here.
        /// </summary>
        public static ValidationPropertyInfo ValidateRadioId(string propertyName, uint radioId)
		{
			if (radioId > MaxRadioId)
			{
				return new ValidationPropertyInfo(propertyName, ValidationResults.Invalid, Resources.Validation_WrongTransportParams_MaxRadioId);
			}
			return new ValidationPropertyInfo(propertyName, ValidationResults.Success);
		}
		public static ValidationPropertyInfo ValidateChannel(string propertyName, ushort value)
		{
			if (value == 0)
			{
				return new ValidationPropertyInfo(propertyName, ValidationResults.Invalid, "Channel can not be 0.");
			}
			return new ValidationPropertyInfo(propertyName, ValidationResults.Success);
		}
	}
}
