using System;

namespace NS.Common.Objects
{
    /// <summary>
    /// What a window keeps in its Tag: when it was opened and up to three texts (version, beta
    /// version, beta text) its caption shows after the title.
    /// </summary>
    public class TagInformation
    {
        public TagInformation()
        {
            StartDate = DateTime.MinValue;
        }

        public object Tag { get; set; }

        public DateTime StartDate { get; set; }

        public string Text1 { get; set; }

        public string Text2 { get; set; }

        public string Text3 { get; set; }
    }
}
