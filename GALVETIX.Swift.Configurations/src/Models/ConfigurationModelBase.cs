/*
 * Abstract base for settings models that subclasses serialise to a binary stream. It can also copy
 * values from another model by reflection and raise change notifications. The XmlInclude list lets
 * XmlSerializer handle those derived types through base-typed references. Subclasses implement
 * Render, can pad sections to 4-byte boundaries with AlignBlock, and can call OnPropertyChanged to
 * notify listeners.
 */
namespace GALVETIX.Swift.Configurations.Models
{
    using Annotations;
    using GALVETIX.Swift.Configurations.Models.Nrf;
    using GALVETIX.Swift.Configurations.Models.RS232;

    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.IO;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Xml.Serialization;

    using Audio;
    using Gpio.StmF2Core.AnalogGate;
    using Gpio.StmF2Core.DigitalGate;
    using Gpio.StmF2Core.A100;
    using Models;
    using Models.Network;
    using Security;

    /// <summary>
    /// The configuration model base.
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(DeviceInformation))]
    [XmlInclude(typeof(GPRSSettings))]
    [XmlInclude(typeof(GSMSettings))]
    [XmlInclude(typeof(NrfSettings))]
    [XmlInclude(typeof(NrfSettingsOld))]
    [XmlInclude(typeof(NrfSettingsV2))]
    [XmlInclude(typeof(NrfSettingsV2Swift7))]
    [XmlInclude(typeof(RS232SettingsBase))]
    [XmlInclude(typeof(WisenetNetworkSettings))]
    [XmlInclude(typeof(StmF2CoreGpiosSettings))]
    [XmlInclude(typeof(DigitalGateGpiosSettings))]
    [XmlInclude(typeof(DigitalGateA100GpiosSettings))]
    [XmlInclude(typeof(AnalogGateA100GpiosSettings))]
    [XmlInclude(typeof(AudioSettingsBase))]
    [XmlInclude(typeof(SecuritySettingsBase))]
    public abstract class ConfigurationModelBase : INotifyPropertyChanged
    {
        #region Public Methods and Operators

        /// <summary>
        /// The render.
        /// </summary>
        /// <param name="stream">
        /// The stream.
        /// </param>
        public abstract void Render(Stream stream);

        /// <summary>
        /// The align block.
        /// </summary>
        /// <param name="stream">
        /// The stream.
        /// </param>
        /// <param name="blockOffset">
        /// The block offset.
        /// </param>
        protected void AlignBlock(Stream stream, long blockOffset)
        {
            // Writes zero bytes until the distance from blockOffset is a multiple of 4, writing
            // nothing if it already is; e.g. blockOffset 10 and Position 17 give distance 7, so
            // one byte is written to reach 18.
            while (((stream.Position - blockOffset) & 3L) != 0L)
                stream.WriteByte((byte)0);
        }

        /// <summary>
        ///     Удовлетворительно выполняет копирование в соответствии с описанием данного метода.
        /// </summary>
        /// <param name="sourceSettings"> The source settings. </param>
        public virtual void Copy(ConfigurationModelBase sourceSettings)
        {
            // Properties come from the source's runtime type, so a source of another derived type
            // contributes only properties the target also has with the same name and type.
            var sourcePropertyInfos = sourceSettings.GetType().GetProperties();
            var type = this.GetType();
            foreach (var sourcePropertyInfo in sourcePropertyInfos)
            {
                // Read-only and write-only properties are skipped.
                if (sourcePropertyInfo.CanRead && sourcePropertyInfo.CanWrite)
                {
                    var sourceValue = sourcePropertyInfo.GetValue(sourceSettings);
                    // Null values are not copied, so they never clear a value the target already
                    // holds.
                    if (sourceValue != null)
                    {
                        try
                        {
                            // The lookup matches both name and property type, so a same-named
                            // property of a different type yields null and is skipped.
                            var propertyInfo = type.GetProperty(sourcePropertyInfo.Name, sourcePropertyInfo.PropertyType);
                            if (propertyInfo != null)
                            {
                                // Assigns the same reference for reference-typed values, so source
                                // and target then share those objects rather than copies.
                                propertyInfo.SetValue(this, sourceValue);
                            }
                        }
                        catch (Exception exc)
                        {
                            // A failure on one property is traced and the loop continues with the
                            // next.
                            Trace.TraceError(exc.ToString());
                        }
                    }
                }
            }
        }

        #endregion

        #region Public Events

        /// <summary>
        /// The property changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Methods

        /// <summary>
        ///     Called when [property changed].
        /// </summary>
        /// <param name="propertyName"> Name of the property. </param>
        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // With no subscribers this does nothing; when no name is passed, CallerMemberName
            // supplies the calling member's name.
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
