/*
 * A version number made of an optional one-letter prefix and three byte parts: version, codeplug
 * and revision. It parses text like R01.02.03 or a hex number, and renders back as text or as a
 * uint with version in bits 16–23, codeplug in 8–15 and revision in 0–7. Every failed parse
 * returns the shared EmptyVersion.
 */
using System;
using System.Text.RegularExpressions;
using System.Xml.Serialization;

namespace GALVETIX.Swift.Configurations.Models
{
    public class SwiftVersion
    {
        /// <summary>
        /// The first pattern is anchored and needs a leading letter. The second is unanchored, so
        /// it matches the digit groups anywhere in the text.
        /// </summary>
        private static readonly Regex m_formatR00_00_00 = new Regex("^[A-Za-z][0-9][0-9].[0-9][0-9].[0-9][0-9]", RegexOptions.Compiled);
        private static readonly Regex m_format00_00_00 = new Regex("[0-9][0-9].[0-9][0-9].[0-9][0-9]", RegexOptions.Compiled);
        public static readonly SwiftVersion EmptyVersion = new SwiftVersion();

        [XmlAttribute]
        public string Prefix { get; set; } = String.Empty;

        [XmlAttribute]
        public byte Version { get; set; }

        [XmlAttribute]
        public byte Codeplug { get; set; }

        [XmlAttribute]
        public byte Revision { get; set; }

        public override bool Equals(object obj)
        {
            var o = obj as SwiftVersion;
            if (o == null)
                return false;

            return Prefix.Equals(o.Prefix) &&
                   Version == o.Version &&
                   Codeplug == o.Codeplug &&
                   Revision == o.Revision;
        }

        /// <summary>
        /// Uses only the packed numbers, not Prefix. Versions that differ only in prefix hash
        /// alike, and Equals still tells them apart.
        /// </summary>
        public override int GetHashCode()
        {
            return (int) ToUint();            
        }
        
        public override string ToString()
        {
            // Pads each part to two digits, so prefix R with 1, 2, 3 gives R01.02.03.
            return Prefix + Version.ToString("D2") + "." + Codeplug.ToString("D2") + "." + Revision.ToString("D2");            
        }

        public uint ToUint()
        {
            // Version 1.2.3 packs to 0x00010203.
            return ((uint) Version << 16) | ((uint) Codeplug << 8) | Revision;
        }


        public static SwiftVersion Parse(string sourceStr)
        {         
            if (m_format00_00_00.IsMatch(sourceStr))
            {
                var prefix = string.Empty;
                if (m_formatR00_00_00.IsMatch(sourceStr))
                {
                    // Keeps the leading letter as the prefix and drops it, so the split below sees
                    // only 01.02.03.
                    prefix += sourceStr[0];
                    sourceStr = sourceStr.Remove(0, 1);                    
                }
               
                // Needs exactly three parts, each fitting a byte. Otherwise it falls through to
                // EmptyVersion without trying the hex form.
                var splitted = sourceStr.Split('.');
                byte vers, cp, rev;
                if (splitted.Length == 3 
                    && byte.TryParse(splitted[0], out vers) 
                    && byte.TryParse(splitted[1], out cp)
                    && byte.TryParse(splitted[2], out rev))
                {
                    return new SwiftVersion
                    {
                        Prefix = prefix,
                        Version = vers,
                        Codeplug = cp,
                        Revision = rev
                    };
                }
            }
            else
            {
                uint number;
                // Text without the dotted form is read as hex. 10203 gives 0x10203, which is
                // version 1.2.3 with no prefix.
                if (uint.TryParse(sourceStr, System.Globalization.NumberStyles.HexNumber, null, out number))
                {
                    return Parse(number);
                }
            }


            return EmptyVersion;
        }

        public static SwiftVersion Parse(uint versionNumber)
        {            
            // Bits above 23 are dropped and Prefix stays empty; this is the inverse of ToUint.
            return new SwiftVersion
            {
                Version = (byte) (versionNumber >> 16),
                Codeplug = (byte)((versionNumber >> 8) & 0xFF),
                Revision = (byte) (versionNumber & 0xFF),
            };
        }
    }
}
