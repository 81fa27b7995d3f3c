/*
 * Represents a firmware version Version.Codeplug.Revision with an optional one-letter prefix,
 * parsed from text or from a packed 24-bit number and printed as two-digit fields. CompareTo,
 * GetHashCode and the ==, !=, <, >, <= and >= operators use only the packed number and ignore the
 * prefix. Equals also requires the prefixes to match, so a == b can be true while a.Equals(b) is
 * false.
 */
using System;
using System.Text.RegularExpressions;
using System.Xml.Serialization;

namespace GALVETIX.Swift.Backbone.Devices
{
    public class SwiftVersion : IComparable<SwiftVersion>
    {
        /// <summary>
        /// Needs a letter then NN.NN.NN at the start. In both patterns each '.' matches any
        /// character, so the dots themselves are checked only by the later Split.
        /// </summary>
        private static readonly Regex m_formatR00_00_00 = new Regex(@"^[A-Za-z][0-9][0-9].[0-9][0-9].[0-9][0-9]", RegexOptions.Compiled);
        /// <summary>
        /// Unanchored, so it matches NN.NN.NN anywhere in the string.
        /// </summary>
        private static readonly Regex m_format00_00_00 = new Regex(@"[0-9][0-9].[0-9][0-9].[0-9][0-9]", RegexOptions.Compiled);

        /// <summary>
        /// Returned by Parse(string) when nothing parses: version 00.00.00 with an empty prefix.
        /// </summary>
        public static readonly SwiftVersion EmptyVersion = new SwiftVersion();

        [XmlAttribute]
        public string Prefix { get; set; } = string.Empty;

        public SwiftVersion()
        { }

        public SwiftVersion(byte version, byte codeplug, byte revision)
        {
            Version = version;
            Codeplug = codeplug;
            Revision = revision;
        }

        [XmlAttribute]
        public byte Version { get; set; }

        [XmlAttribute]
        public byte Codeplug { get; set; }

        [XmlAttribute]
        public byte Revision { get; set; }

        public override bool Equals(object obj)
        {
            var another = obj as SwiftVersion;
            if (another == null)
                return false;

            return Prefix.Equals(another.Prefix) && Version == another.Version && Codeplug == another.Codeplug && Revision == another.Revision;
        }

        /// <summary>
        /// The packed number, so prefixes do not affect the hash.
        /// </summary>
        public override int GetHashCode()
        {
            return (int) ToUint();
        }

        /// <summary>
        /// A null other sorts below this instance. Example: 1.2.3 packs to 0x010203 and 1.3.0 to
        /// 0x010300, so 1.2.3 compares as -1.
        /// </summary>
        public int CompareTo(SwiftVersion other)
        {
            if (other == null)
                return 1;

            if (ToUint() == other.ToUint())
                return 0;

            return (ToUint() <= other.ToUint()) ? -1 : 1;

        }

        public override string ToString()
        {
            // D2 pads each field to at least two digits, so prefix R with 1, 2, 3 prints
            // "R01.02.03" and a field of 100 prints three digits.
            return Prefix + Version.ToString("D2") + "." + Codeplug.ToString("D2") + "." + Revision.ToString("D2");
        }

        private uint ToUint()
        {
            return ((uint) Version << 16 | (uint) Codeplug << 8 | Revision);
        }

        public static bool operator ==(SwiftVersion p1, SwiftVersion p2)
        {
            // Two nulls are equal; a null against a non-null is not.
            if (ReferenceEquals(p1, null)) return (ReferenceEquals(p2, null));

		    return (p1.CompareTo(p2) == 0);
	    }

	    public static bool operator !=(SwiftVersion p1, SwiftVersion p2)
        {
            if (ReferenceEquals(p1, null)) return (!ReferenceEquals(p2, null));

		    return (p1.CompareTo(p2) != 0);
	    }

	    public static bool operator >(SwiftVersion p1, SwiftVersion p2)
        {
            // With a null left side the comparison is turned around, and p2.CompareTo(null) is 1,
            // so null > x is false and null < x is true.
            if (ReferenceEquals(p1, null)) return (p2.CompareTo(p1) < 0);

		    return (p1.CompareTo(p2) > 0);
	    }

	    public static bool operator <(SwiftVersion p1, SwiftVersion p2)
        {
            if (ReferenceEquals(p1, null)) return (p2.CompareTo(p1) > 0);

		    return (p1.CompareTo(p2) < 0);
	    }

        public static bool operator <=(SwiftVersion p1, SwiftVersion p2)
        {
            if (ReferenceEquals(p1, null)) return (p2.CompareTo(p1) >= 0);

            return (p1.CompareTo(p2) <= 0);
        }

        public static bool operator >=(SwiftVersion p1, SwiftVersion p2)
        {
            if (ReferenceEquals(p1, null)) return (p2.CompareTo(p1) <= 0);

            return (p1.CompareTo(p2) >= 0);
        }

        /// <summary>
        /// Text containing NN.NN.NN takes the dotted route, and other text is tried as a decimal
        /// packed number. Example: "R01.02.03" gives prefix "R" and 1, 2, 3, while "66051" gives
        /// 1.2.3 through Parse(uint).
        /// </summary>
        public static SwiftVersion Parse(string sourceStr)
        {
            if (m_format00_00_00.IsMatch(sourceStr))
            {
                string prefix = string.Empty;
                if (m_formatR00_00_00.IsMatch(sourceStr))
                {
                    prefix += sourceStr[0];
                    sourceStr = sourceStr.Remove(0, 1);
                }

                var dotsplitval = sourceStr.Split('.');
                byte version, codeplug, revision;

                if (dotsplitval.Length == 3)
                {
                    if (byte.TryParse(dotsplitval[0], out version) &&
                        byte.TryParse(dotsplitval[1], out codeplug) &&
                        byte.TryParse(dotsplitval[2], out revision))
                    {
                        return new SwiftVersion
                        {
                            Prefix = prefix,
                            Version = version,
                            Codeplug = codeplug,
                            Revision = revision,
                        };
                    }
                }
            }
            else
            {
                uint verNumber;
                if (uint.TryParse(sourceStr, out verNumber))
                {
                    return Parse(verNumber);
                }
            }

            return EmptyVersion;
        }

        /// <summary>
        /// Takes bits 16 to 23, 8 to 15 and 0 to 7; bits 24 to 31 are dropped, and the prefix stays
        /// empty.
        /// </summary>
        public static SwiftVersion Parse(uint versionNumber)
        {
            return new SwiftVersion
            {
                Version = (byte) (versionNumber >> 16),
                Codeplug = (byte) ((versionNumber >> 8) & 0xFF),
                Revision = (byte) (versionNumber & 0xFF),
            };
        }
    }
}
