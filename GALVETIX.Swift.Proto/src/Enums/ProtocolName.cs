/*
 * Maps each ProtocolType value to its display name. Most names match the enum member name, but a
 * few add a hyphen or a suffix that an identifier cannot hold. Any value without a case falls back
 * to the enum's own ToString.
 */
namespace GALVETIX.Swift.Proto.Enums
{
    public static class ProtocolName
    {
        public static string GetName(ProtocolType protocol)
        {
            switch (protocol)
            {
                case ProtocolType.RAW:
                    return "RAW";
                case ProtocolType.ARS:
                    return "ARS";
                case ProtocolType.TLM:
                    return "TLM";
                case ProtocolType.TMS:
                    return "TMS";
                case ProtocolType.GPS:
                    return "GPS";
                case ProtocolType.XNL:
                    return "XNL";
                case ProtocolType.ICMP:
                    return "ICMP";
                case ProtocolType.SPRITE:
                    return "SPRITE";
                case ProtocolType.RETR:
                    return "RETR";
                case ProtocolType.PN:
                    return "PN";
                case ProtocolType.KTERM:
                    return "KTERM";
                // The display name has a hyphen where the member name has an underscore.
                case ProtocolType.IC_F1721D:
                    return "IC-F1721D";
                case ProtocolType.UDATA:
                    return "UDATA";
                case ProtocolType.NVX:
                    return "NVX";
                case ProtocolType.NSP:
                    return "NSP";
                // XRT and FS5000 are the other two names that differ from their member names,
                // gaining a suffix or a hyphen.
                case ProtocolType.XRT:
                    return "XRT-9000";
                case ProtocolType.FS5000:
                    return "FS-5000";
                case ProtocolType.SWIFT:
                    return "SWIFT";
                case ProtocolType.G4S:
                    return "G4S";
                case ProtocolType.MNIS:
                    return "MNIS";
                // A value with no case returns its member name, or its number if the value is not
                // a defined member.
                default:
                    return protocol.ToString();
            }
        }
    }
}
