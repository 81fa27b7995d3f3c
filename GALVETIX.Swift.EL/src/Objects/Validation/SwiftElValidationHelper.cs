using System.Text.RegularExpressions;
using GALVETIX.Swift.EL.Properties;

namespace GALVETIX.Swift.EL.Objects.Validation
{
    /// <summary>
    /// Checks shared by several configuration items: names, references by name, ranges.
    /// </summary>
    public static class SwiftElValidationHelper
    {
        /// <summary>
        /// Matches any character a name may not hold. Names are letters, digits, '_', '-', '.',
        /// spaces and brackets; strong names join their parts with '.'.
        /// </summary>
        public static readonly Regex NameRegulator = new Regex(@"[^\w\.\-\s\[\]\(\)]");

        /// <summary>
        /// The largest offset into the device's transmit/receive buffer.
        /// </summary>
        public const int MaxBufOffset = 1024;

        /// <summary>
        /// The longest timeout, in seconds, that a task timer holds (16 bits).
        /// </summary>
        public const int MaxTimeOut = ushort.MaxValue;

        public static ValidationPropertyInfo ValidatePropBufOffset(string propertyName, int offset)
        {
            // Valid offsets are 0..1023.
            if (offset < 0 || offset >= MaxBufOffset)
                return new ValidationPropertyInfo(propertyName, ValidationResults.Invalid, Resources.Validation_ExceededTxBufferSize);
            return new ValidationPropertyInfo(propertyName, ValidationResults.Success);
        }

        public static ValidationPropertyInfo ValidateTimeOut(string propertyName, int seconds)
        {
            // Zero is rejected, so valid timeouts are 1..65535 seconds.
            if (seconds <= 0 || seconds > MaxTimeOut)
                return new ValidationPropertyInfo(propertyName, ValidationResults.Invalid, Resources.Validation_WrongValue);
            return new ValidationPropertyInfo(propertyName, ValidationResults.Success);
        }

        public static ValidationPropertyInfo ValidatePropCai(string propertyName, uint? cai, uint? radioId)
        {
            // The CAI must be present and at most 255 before the byte casts below.
            if (!cai.HasValue || cai.Value > byte.MaxValue)
                return new ValidationPropertyInfo(propertyName, ValidationResults.Invalid, Resources.Validation_WrongTransportParams_MaxCAI);
            var res = MOTOtrbo.ValidateCai(propertyName, (byte)cai.Value);
            if (!res.IsValidly)
                return res;
            // A missing radio ID is checked as 0.
            return MOTOtrbo.ValidateTransportSettings(propertyName, (byte)cai.Value, radioId ?? 0);
        }

        public static ValidationPropertyInfo ValidatePropRadioId(string propertyName, uint? cai, uint? radioId)
        {
            var res = MOTOtrbo.ValidateRadioId(propertyName, radioId ?? 0);
            if (!res.IsValidly)
                return res;
            // A missing CAI is checked as 0. Here cai is cast to byte with no range check, so 300
            // is checked as 44.
            return MOTOtrbo.ValidateTransportSettings(propertyName, (byte)(cai ?? 0), radioId ?? 0);
        }

        /// <summary>
        /// Reference checks need the configuration. If the item cannot reach it, that result is
        /// returned under propertyName.
        /// </summary>
        public static ValidationPropertyInfo ValidateRadialRegionRef(IElParent item, string propertyName, string regionName)
        {
            var res = item.TryGetConfiguration(out var cfg);
            if (!res.IsValidly)
                return new ValidationPropertyInfo(propertyName, res);
            return Reference(propertyName, cfg.RadialRegions.Contains(regionName), regionName);
        }

        public static ValidationPropertyInfo ValidatePolygonalRegionRef(IElParent item, string propertyName, string regionName)
        {
            var res = item.TryGetConfiguration(out var cfg);
            if (!res.IsValidly)
                return new ValidationPropertyInfo(propertyName, res);
            return Reference(propertyName, cfg.PolygonalRegions.Contains(regionName), regionName);
        }

        /// <summary>
        /// A region of either kind.
        /// </summary>
        public static ValidationPropertyInfo ValidateRegionRef(IElParent item, string propertyName, string regionName)
        {
            var res = item.TryGetConfiguration(out var cfg);
            if (!res.IsValidly)
                return new ValidationPropertyInfo(propertyName, res);
            return Reference(propertyName,
                cfg.RadialRegions.Contains(regionName) || cfg.PolygonalRegions.Contains(regionName), regionName);
        }

        /// <summary>
        /// GlobalVariables does the lookup, so its own message is kept.
        /// </summary>
        public static ValidationPropertyInfo ValidateVariableRef(IElParent item, string propertyName, string variableName)
        {
            var res = item.TryGetConfiguration(out var cfg);
            if (res.IsValidly)
                res = cfg.GlobalVariables.ValidateReference(variableName);
            return new ValidationPropertyInfo(propertyName, res);
        }

        /// <summary>
        /// The strong name comes before the property name here, unlike in the other reference
        /// checks.
        /// </summary>
        public static ValidationPropertyInfo ValidateUserModuleRef(IElParent item, string moduleStrongName, string propertyName)
        {
            var res = item.TryGetConfiguration(out var cfg);
            if (res.IsValidly)
                res = cfg.Events.Contains(moduleStrongName);
            return new ValidationPropertyInfo(propertyName, res);
        }

        /// <summary>
        /// The message gives the resource text and then the missing name in quotes.
        /// </summary>
        private static ValidationPropertyInfo Reference(string propertyName, bool found, string name)
        {
            if (!found)
                return new ValidationPropertyInfo(propertyName, ValidationResults.Invalid,
                    $"{Resources.Validation_WrongObjectReference}: \"{name}\"");
            return new ValidationPropertyInfo(propertyName, ValidationResults.Success);
        }
    }
}
