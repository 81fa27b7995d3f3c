/*
 * Saves and loads the application's configuration files as XML. SavesSwr builds a root/Main
 * document that holds a Device element and, when one is given, an Advanced element with the
 * event-logic configuration. ReadSettingsToXElement loads a file. ReadDevice and ReadEl then take
 * the first matching element anywhere in that document and deserialize it. Failures inside the
 * save and read steps are caught. File-system errors go through
 * HelperException.HandleFileSystemException, which reports them itself. Other failures are logged
 * or shown in a message box, and the readers then return null.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using GALVETIX.Swift.CPS.Logging;
using GALVETIX.Swift.CPS.Properties;
using GALVETIX.Swift.Configurations;
using GALVETIX.Swift.DeviceConnectors;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using GALVETIX.Swift.EL;
using GALVETIX.Swift.EL.Objects;

namespace GALVETIX.Swift.CPS.Helpers {
    internal static class HelpLoadXML {
        /// <summary>
        /// File-dialog filter: one entry for both extensions, then one for each extension alone.
        /// </summary>
        public const string AllSupportedFilesExts = "Configuration files (*.swr, *.xml)|*.swr;*.xml|Configuration files (*.swr)|*.swr|Configuration files (*.xml)|*.xml";

        /// <summary>
        /// Returns an empty configuration and passes out the info from
        /// SwiftElConfiguration.CreateConfiguratorInfo.
        /// </summary>
        internal static SwiftElConfiguration CreateNewElConfiguration(out SwiftConfiguratorInfo info) {
            info = SwiftElConfiguration.CreateConfiguratorInfo();

            return new SwiftElConfiguration();
        }

        public static void SavesSwr(string filePath, SwiftElConfiguration elConfiguration, SwiftDevice device, SwiftConfiguratorInfo configuratorInfo) {
            try {
                var xdoc = new XDocument();

                var xRoot = new XElement("root");
                xdoc.Add(xRoot);

                var xMain = new XElement("Main");
                xRoot.Add(xMain);

                var xDevice = new XElement("Device");
                // The device is serialized unconditionally, so device must not be null.
                // configuratorInfo is read only when elConfiguration is present, for the FileName
                // attribute without its extension.
                xDevice.Add(device.ToXElement<SwiftDevice>());
                xMain.Add(xDevice);

                if (elConfiguration != null) {
                    var xAdvanced = new XElement("Advanced", new XAttribute("FileName", Path.GetFileNameWithoutExtension(configuratorInfo.FileName)));

                    xAdvanced.Add(elConfiguration.ToXElement<SwiftElConfiguration>());
                    xMain.Add(xAdvanced);
                }

                xdoc.Save(filePath);
            } catch(Exception ex) {
                var errorMessage = string.Empty;
                // HandleFileSystemException shows its own message for file-system errors and
                // returns true. Only other exceptions get the generic exception dialog and an
                // error log entry.
                if(!HelperException.HandleFileSystemException(ex, ref errorMessage, nameof(SavesSwr))) {
                    MessageBoxManager.ShowException(ex);
                    Logging.Logger.WriteError("Exception occurred in SavesSwr method", ex);
                }
            }
        }

        /// <summary>
        /// Writes the device configuration alone as XML (the form MainWindowModel.OpenConfigFromSxml
        /// reads). Failures are reported to the user and never rethrown.
        /// </summary>
        public static void SaveDeviceIndoGeneral(string filePath, DeviceConfiguration configuration) {
            try {
                // StreamWriter creates the file or overwrites an existing one.
                using(var writer = new StreamWriter(filePath)) {
                    new XmlSerializer(typeof(DeviceConfiguration)).Serialize(writer, configuration);
                }
            } catch(Exception ex) {
                var errorMessage = string.Empty;
                if(!HelperException.HandleFileSystemException(ex, ref errorMessage, nameof(SaveDeviceIndoGeneral))) {
                    MessageBoxManager.ShowException(ex);
                }
            }
        }

        internal static XDocument ReadSettingsToXElement(string settingsFileName) {
            try {
                // Returns null after any failure, so callers must check the result before passing
                // it to ReadDevice or ReadEl, which dereference it.
                return XDocument.Load(settingsFileName);
            } catch(Exception ex) {
                var errorMessage = string.Empty;
                if(!HelperException.HandleFileSystemException(ex, ref errorMessage, nameof(ReadSettingsToXElement))) {
                    Logging.Logger.WriteError(ex.ToString());
                    MessageBoxManager.ShowException(ex);
                }


                return null;
            }
        }

        public static SwiftElConfiguration ReadEl(XDocument xDocument) {
            // Descendants matches at any depth, so the element is found under the Advanced wrapper
            // written by SavesSwr as well as at the top of a document.
            var elementSwiftElConfiguration = xDocument.Descendants("SwiftElConfiguration").FirstOrDefault();

            if(elementSwiftElConfiguration != null) {
                try {
                    using(var memoryReader = new MemoryStream()) {
                        elementSwiftElConfiguration.Save(memoryReader);
                        // The stream is rewound after Save so Deserialize reads from the start of
                        // the written element.
                        memoryReader.Position = 0;

                        var result = SwiftElConfiguration.Deserialize(memoryReader, out var unknownElements);
                        // Unknown elements are logged one by one and a single warning is shown,
                        // but the deserialized result is still returned.
                        if(unknownElements != null && unknownElements.Count > 0) {
                            Logging.Logger.WriteWarning($"File '{xDocument}' contains unknown elements.");
                            foreach(var unknownElement in unknownElements) {
                                Logging.Logger.WriteWarning(unknownElement);
                            }

                            MessageBoxManager.ShowWarning(Resources._msg_EventLogicConfigurationContainsUnknownNodes);
                        }

                        return result;
                    }
                } catch(InvalidOperationException ex) {
                    Logging.Logger.WriteWarning(ex.ToString());
                    MessageBoxManager.ShowWarning(Resources._tip_gprsSettings_Password);

                    return null;
                } catch(Exception ex) {
                    Logging.Logger.WriteError(ex.ToString());
                    MessageBoxManager.ShowException(ex);

                    return null;
                }
            } else {
                // With no SwiftElConfiguration element, the presence of a Rules element decides
                // which warning is shown. Null is returned either way.
                elementSwiftElConfiguration = xDocument.Descendants("Rules").FirstOrDefault();

                if(elementSwiftElConfiguration != null) {
                    MessageBoxManager.ShowWarning(Resources._tip_gprsSettings_Password);
                } else {
                    MessageBoxManager.ShowWarning(Resources._validation_OnDeviceIdError);
                }
                return null;
            }
        }

        public static SwiftDevice ReadDevice(XDocument xDocument) {
            var element = xDocument.Descendants("SwiftDevice").FirstOrDefault();

            if(element != null) {
                try {
                    // A missing element returns null with no message. A failed deserialization
                    // logs the error and shows a warning first.
                    using(var stringReader = new StringReader(element.ToString())) {
                        var serializer = new XmlSerializer(typeof(SwiftDevice));
                        return (SwiftDevice)serializer.Deserialize(stringReader);
                    }
                } catch(Exception ex) {
                    Logging.Logger.WriteError(ex.ToString());

                    MessageBoxManager.ShowWarning(Resources._msg_deviceCfg_HasError);
                }
            }

            return null;
        }


        /// <summary>
        /// The serializer is built for T, not for obj's runtime type. The bytes are decoded as
        /// UTF-8 and parsed back into an element, which SavesSwr nests into its document.
        /// </summary>
        public static XElement ToXElement<T>(this object obj) {
            using(var memoryStream = new MemoryStream()) {
                using(TextWriter streamWriter = new StreamWriter(memoryStream)) {
                    var xmlSerializer = new XmlSerializer(typeof(T));
                    xmlSerializer.Serialize(streamWriter, obj);
                    return XElement.Parse(System.Text.Encoding.UTF8.GetString(memoryStream.ToArray()));
                }
            }
        }
    }
}
