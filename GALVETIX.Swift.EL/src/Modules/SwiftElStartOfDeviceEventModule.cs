using System;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.ElContainers;

namespace GALVETIX.Swift.EL.Modules
{
    /// <summary>
    /// Event raised once when the device starts: its handler is a start handler.
    /// </summary>
    [XmlType("StartOfDevice")]
    public class SwiftElStartOfDeviceEventModule : SwiftElEventModule
    {
        public const string StartOfDevice = nameof(StartOfDevice);

        [XmlIgnore]
        public override string TypeName => StartOfDevice;

        internal override SwiftElConfiguration IncludeInternal(SwiftElConfiguration cfg)
        {
            // A null cfg throws before Action or any handler is touched.
            if (cfg == null)
                throw new ArgumentNullException(nameof(cfg));

            // Order: Action is included first, then the start handler is registered, Action.Start
            // adds its step to it, and conditions are attached last.
            Action.IncludeInternal(cfg);
            var handler = new SwiftElHandler { Name = CresteStrongName("Handler") };
            cfg.SwiftStartHandlers.Add(handler);
            Action.Start(handler);
            IncludeConditions(cfg, handler);
            return cfg;
        }
    }
}
