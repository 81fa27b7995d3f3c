/*
 * Describes a device's settings as a set of optional components. Each component can be read from a
 * raw device image, written back to a stream, serialized to XML through the listed concrete types,
 * or copied from another configuration. Parse(byte[], int) reads the DeviceInformation header
 * first. Parse(info, data, index) then picks a concrete layout by device UID and codeplug version.
 * A known UID whose version has no layout falls back to UnknownDeviceConfiguration, while a UID
 * named nowhere in the switch throws. Render writes the header and then the subclass body. Each
 * Visible flag reports whether its component is assigned, and Copy merges components through
 * reflection.
 */
#region Usings

using System;
using System.Xml.Serialization;
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.Configurations.Annotations;
using GALVETIX.Swift.Configurations.Configurations;
using GALVETIX.Swift.Configurations.Configurations.StmF2Core.A100;
using GALVETIX.Swift.Configurations.Configurations.StmF2Core.AnalogGate;
using GALVETIX.Swift.Configurations.Configurations.StmF2Core.Dt200;
using GALVETIX.Swift.Configurations.Configurations.StmF2Core.Dt600;
using GALVETIX.Swift.Configurations.Configurations.StmF2Core.MtmGate;
using GALVETIX.Swift.Configurations.Configurations.StmF2Core.NrfGate;
using GALVETIX.Swift.Configurations.Configurations.StmF2Core.Splc1000;
using GALVETIX.Swift.Configurations.Configurations.StmF2Core.UsbGate;
using GALVETIX.Swift.Configurations.Configurations.SwiftTransferV1;
using GALVETIX.Swift.Configurations.Models;
using GALVETIX.Swift.Configurations.Models.Network;
using GALVETIX.Swift.Configurations.Models.Nrf;
using GALVETIX.Swift.Configurations.Models.Security;

#endregion

namespace GALVETIX.Swift.Configurations
{
    /// <summary>
    /// Конфигурация устройства
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(GsmTrackerConfiguration))]
    [XmlInclude(typeof(StmF1TrackerConfiguration))]
    [XmlInclude(typeof(IpUsbObGateDeviceConfiguration))]

    [XmlInclude(typeof(IpUsbObGateDeviceConfigurationV2))]

    [XmlInclude(typeof(IpUsbObGateDeviceConfigurationV4))]

    [XmlInclude(typeof(IpUsbObGateDeviceConfigurationV5))]
    [XmlInclude(typeof(IpUsbObGateDeviceConfigurationV6))]
    [XmlInclude(typeof(IpUsbObGateDeviceConfigurationV7))]
    [XmlInclude(typeof(IpNrfObGateDeviceConfiguration))]
    [XmlInclude(typeof(IpNrfObGateDeviceConfigurationV2))]
    [XmlInclude(typeof(IpNrfObGateDeviceConfigurationV3))]
    [XmlInclude(typeof(IpNrfObGateDeviceConfigurationV4))]
    [XmlInclude(typeof(IpNrfObGateDeviceConfigurationV5))]

    [XmlInclude(typeof(IpAnalogGateDeviceConfiguration))]

    [XmlInclude(typeof(IpAnalogGateDeviceConfigurationV2))]

    [XmlInclude(typeof(IpAnalogGateDeviceConfigurationV3))]
    [XmlInclude(typeof(IpAnalogGateDeviceConfigurationV4))]

    [XmlInclude(typeof(IpAnalogGateDeviceConfigurationV5))]
    [XmlInclude(typeof(IpAnalogGateDeviceConfigurationV6))]
    [XmlInclude(typeof(IpAnalogGateDeviceConfigurationV7))]
    [XmlInclude(typeof(IpAnalogGateA100DeviceConfigurationV4))]
    [XmlInclude(typeof(IpAnalogGateA100DeviceConfigurationV5))]
    [XmlInclude(typeof(IpAnalogGateA100DeviceConfigurationV6))]
    [XmlInclude(typeof(IpAnalogGateA100DeviceConfigurationV7))]
    [XmlInclude(typeof(IpUsbObGateA100DeviceConfigurationV4))]
    [XmlInclude(typeof(IpUsbObGateA100DeviceConfigurationV5))]
    [XmlInclude(typeof(IpUsbObGateA100DeviceConfigurationV6))]
    [XmlInclude(typeof(IpUsbObGateA100DeviceConfigurationV7))]
    [XmlInclude(typeof(MtmIpGateDeviceConfigurationV5))]
    [XmlInclude(typeof(MtmIpGateDeviceConfigurationV6))]
    [XmlInclude(typeof(MtmIpGateDeviceConfigurationV7))]
    [XmlInclude(typeof(Dt200DeviceConfigurationV4))]
    [XmlInclude(typeof(Dt200DeviceConfigurationV5))]
    [XmlInclude(typeof(Dt200DeviceConfigurationV6))]
    [XmlInclude(typeof(Dt600DeviceConfigurationV4))]
    [XmlInclude(typeof(Dt600DeviceConfigurationV5))]
    [XmlInclude(typeof(Swift7DeviceConfigurationV1))]
    [XmlInclude(typeof(Swift7TrackerDeviceConfigurationV2))]
    [XmlInclude(typeof(Swift7UsbTransferConfigurationV1))]
    [XmlInclude(typeof(SwiftTravsferDeviceConfigurationV1))]
    [XmlInclude(typeof(SwiftNR1000Configuration))]
    [XmlInclude(typeof(Splc1000DeviceConfigurationV6))]
    [XmlInclude(typeof(UnknownDeviceConfiguration))]
    public abstract class DeviceConfiguration
    {
        /// <summary>
        /// Записать настройки
        /// </summary>
        /// <param name="stream">Поток данных</param>
        public abstract void RenderSettings(System.IO.Stream stream);

        #region Components

        /// <summary>
        /// Информация то устройстве
        /// </summary>
        public DeviceInformation DeviceInformation { get; set; }

        /// <summary>
        /// Отладка: Доступность <see cref="DeviceInformation" />
        /// указать доступна ли для сериализации информация <see cref="DeviceInformation" />
        /// </summary>
        [XmlIgnore]
        [UsedImplicitly]
        public bool DeviceInformationVisible
        {
            // Derived only from the null test and marked XmlIgnore, so it never appears in XML and
            // needs no setter. Unlike most flags below it is not virtual, so every subclass
            // reports it the same way.
            get { return DeviceInformation != null; }
        }

        /// <summary>
        /// Настройки безопасности
        /// </summary>
        public SecuritySettingsBase SecuritySettings { get; set; }

        /// <summary>
        /// Отладка: Доступность <see cref="SecuritySettings" />
        /// указать доступна ли для сериализации информация <see cref="SecuritySettings" />
        /// </summary>
        [XmlIgnore]
        [UsedImplicitly]
        public bool SecuritySettingsVisible
        {
            // Also non-virtual: a configuration whose SecuritySettings slot is empty always
            // reports it as absent.
            get { return SecuritySettings != null; }
        }

        /// <summary>
        /// Настройки сети
        /// </summary>
        public NetworkSettingsBase NetworkSettings { get; set; }

        /// <summary>
        /// Отладка: Доступность <see cref="NetworkSettings" />
        /// указать доступна ли для сериализации информация <see cref="NetworkSettings" />
        /// </summary>
        [XmlIgnore]
        public virtual bool NetworkSettingsVisible
        {
            // The base rule is "assigned means visible", but the property is virtual, so a derived
            // configuration may report visibility on another rule even when NetworkSettings is
            // set.
            get { return NetworkSettings != null; }
        }

        #region NRF

        /// <summary>
        /// Настройки NRF
        /// </summary>
        public NrfSettings NrfSettings { get; set; }

        /// <summary>
        /// Отладка: Доступность <see cref="NrfSettings" />
        /// указать доступна ли для сериализации информация <see cref="NrfSettings" />
        /// </summary>
        [XmlIgnore]
        public virtual bool NrfSettingsVisible
        {
            // Tests only the concrete NrfSettings slot; MainNrfSettings below is a separate slot
            // with its own flag, so either, both or neither can be present.
            get { return NrfSettings != null; }
        }

        /// <summary>
        /// Настройки NRF
        /// </summary>
        public NrfSettingsBase MainNrfSettings { get; set; }

        /// <summary>
        /// Отладка: Доступность <see cref="MainNrfSettings" />
        /// указать доступна ли для сериализации информация <see cref="MainNrfSettings" />
        /// </summary>
        [XmlIgnore]
        public virtual bool MainNrfSettingsVisible
        {
            // Independent of NrfSettingsVisible: assigning MainNrfSettings alone makes this true
            // and leaves the other false.
            get { return MainNrfSettings != null; }
        }

        #endregion

        #region GPRS

        /// <summary>
        /// Настройки GPRS
        /// </summary>
        public GPRSSettings GPRSSettings { get; set; }

        /// <summary>
        /// Отладка: Доступность <see cref="GPRSSettings" />
        /// указать доступна ли для сериализации информация <see cref="GPRSSettings" />
        /// </summary>
        [XmlIgnore]
        public virtual bool GPRSSettingsVisible
        {
            // The same null test as the other flags applies to GPRS, and it stays overridable.
            get { return GPRSSettings != null; }
        }

        #endregion

        #region GSM

        /// <summary>
        /// Настройки GSM
        /// </summary>
        public GSMSettings GSMSettings { get; set; }

        /// <summary>
        /// Отладка: Доступность <see cref="GSMSettings" />
        /// указать доступна ли для сериализации информация <see cref="GSMSettings" />
        /// </summary>
        [XmlIgnore]
        public virtual bool GSMSettingsVisible
        {
            // Virtual null test for GSMSettings; the base class never looks at GPRSSettings when
            // deciding this.
            get { return GSMSettings != null; }
        }

        #endregion

        #region RS232

        /// <summary>
        /// Настройки RS232
        /// </summary>
        public Models.RS232.RS232SettingsBase RS232Settings { get; set; }

        /// <summary>
        /// Отладка: Доступность <see cref="RS232Settings" />
        /// указать доступна ли для сериализации информация <see cref="RS232Settings" />
        /// </summary>
        [XmlIgnore]
        public virtual bool RS232SettingsVisible
        {
            // Covers only the first serial slot; RS232_2Settings and RS485Settings hold separate
            // objects of the same base type and are checked separately.
            get { return RS232Settings != null; }
        }

        /// <summary>
        /// Настройки RS232
        /// </summary>
        public Models.RS232.RS232SettingsBase RS232_2Settings { get; set; }

        /// <summary>
        /// Отладка: Доступность <see cref="RS232_2Settings" />
        /// указать доступна ли для сериализации информация <see cref="RS232_2Settings" />
        /// </summary>
        [XmlIgnore]
        public virtual bool RS232_2SettingsVisible
        {
            // Second serial slot: setting RS232Settings does not make this true, because each slot
            // has its own reference.
            get { return RS232_2Settings != null; }
        }

        #endregion

        #region RS485

        /// <summary>
        /// Настройки RS485
        /// </summary>
        public Models.RS232.RS232SettingsBase RS485Settings { get; set; }

        /// <summary>
        /// Отладка: Доступность <see cref="RS485Settings" />
        /// указать доступна ли для сериализации информация <see cref="RS485Settings" />
        /// </summary>
        [XmlIgnore]
        public virtual bool RS485SettingsVisible
        {
            // RS485Settings reuses the RS232SettingsBase model type, but the flag checks only this
            // slot, not either RS232 slot.
            get { return RS485Settings != null; }
        }

        #endregion

        #region GPIO

        /// <summary>
        /// Настройки для Входов и выходов
        /// </summary>
        public Models.Gpio.GpiosSettingsBase GpioSettings { get; set; }

        /// <summary>
        /// Отладка: Доступность <see cref="GpioSettings" />
        /// указать доступна ли для сериализации информация <see cref="GpioSettings" />
        /// </summary>
        [XmlIgnore]
        public virtual bool GpioSettingsVisible
        {
            // True whenever GpioSettings holds any GpiosSettingsBase instance; what the instance
            // contains is not examined.
            get { return GpioSettings != null; }
        }

        #endregion

        #region Audio

        /// <summary>
        /// Настройки аудио
        /// </summary>
        public Models.Audio.AudioSettingsBase AudioSettings { get; set; }

        /// <summary>
        /// Отладка: Доступность <see cref="AudioSettings" />
        /// указать доступна ли для сериализации информация <see cref="AudioSettings" />
        /// </summary>
        [XmlIgnore]
        public virtual bool AudioSettingsVisible
        {
            // Audio follows the same pattern: visible exactly when AudioSettings is non-null,
            // unless a subclass overrides it.
            get { return AudioSettings != null; }
        }
        #endregion

        #endregion

        /// <summary>
        /// Запись информации о конфигурации для выгрузки в устройство
        /// </summary>
        /// <param name="stream">Поток для записи</param>
        public void Render(System.IO.Stream stream)
        {
            // The header goes first, mirroring Parse(byte[], int), which reads DeviceInformation
            // before the body at the advanced index. DeviceInformation is dereferenced here, so it
            // must be assigned; both Parse overloads set it on every result they build themselves.
            DeviceInformation.Render(stream);
            // The subclass then appends its own layout to the same stream, right after the header
            // bytes written above.
            RenderSettings(stream);
        }

        /// <summary>
        /// Чтение конфигурации устройства из сырых данных
        /// </summary>
        /// <param name="info">Информация об устройтсве</param>
        /// <param name="data">Сырые данные</param>
        /// <param name="index">Индекс с которого начинается конфигурация устройства</param>
        /// <returns></returns>
        [CanBeNull]
        public static DeviceConfiguration Parse(DeviceInformation info, byte[] data, int index)
        {
            // Two-level dispatch: the device UID picks a family, then CodeplugVersion picks the
            // layout. A version with no case breaks out to the UnknownDeviceConfiguration at the
            // end rather than throwing. For example, stm32IpUsbGate with version 3 matches no
            // inner case, so it reaches that fallback.
            switch (info.DeviceUid)
            {
                case SwiftDeviceID.stm32Tracker:
                    switch (info.CodeplugVersion)
                    {
                        case 6:
                            return GsmTrackerConfiguration.Parse(data, index);
                    }
                    break;

                case SwiftDeviceID.stm32SwiftF1Tracker:
                    switch (info.CodeplugVersion)
                    {
                        case 1:
                            return StmF1TrackerConfiguration.Parse(data, index);
                    }
                    break;

                case SwiftDeviceID.stm32IpUsbGate:
                    switch (info.CodeplugVersion)
                    {
                        case 1:
                            return IpUsbObGateDeviceConfiguration.Parse(data, index);
                        case 2:
                            return IpUsbObGateDeviceConfigurationV2.Parse(data, index);
                        // For this UID, version 4 upward maps to the Dt200 layouts. The same
                        // version number under stm32A100Swift4Ipg1Usb maps to
                        // IpUsbObGateDeviceConfigurationV4, so a version means something only
                        // together with its UID.
                        case 4:
                            return Dt200DeviceConfigurationV4.Parse(data, index);
                        case 5:
                            return Dt200DeviceConfigurationV5.Parse(data, index);
                        case 6:
                            return Dt200DeviceConfigurationV6.Parse(data, index);
                    }
                    break;

                case SwiftDeviceID.stm32IpGateOb:
                    switch (info.CodeplugVersion)
                    {
                        case 4:
                            return Dt600DeviceConfigurationV4.Parse(data, index);
                        case 5:
                            return Dt600DeviceConfigurationV5.Parse(data, index);
                    }
                    break;

                case SwiftDeviceID.stm32IpSplcGate:
                    switch (info.CodeplugVersion)
                    {
                        case 6:
                            return Splc1000DeviceConfigurationV6.Parse(data, index);
                    }
                    break;

                // Two UIDs share one case list and therefore the same version-to-layout table.
                case SwiftDeviceID.stm32A100Swift4Ipg1Usb:
                case SwiftDeviceID.stm32MtmSwift4Ipg:
                    switch (info.CodeplugVersion)
                    {
                        case 1:
                            return IpUsbObGateDeviceConfiguration.Parse(data, index);
                        case 2:
                            return IpUsbObGateDeviceConfigurationV2.Parse(data, index);
                        case 4:
                            return IpUsbObGateDeviceConfigurationV4.Parse(data, index);
                        case 5:
                            return IpUsbObGateDeviceConfigurationV5.Parse(data, index);
                        case 6:
                            return IpUsbObGateDeviceConfigurationV6.Parse(data, index);
                        // Version 7 layouts are built through a (data, index) constructor instead
                        // of a static Parse. Their result is non-null whenever the constructor
                        // returns.
                        case 7:
                            return new IpUsbObGateDeviceConfigurationV7(data, index);
                    }
                    break;

                // These reentry gate UIDs start at version 5. Versions 1–4, which the UID above
                // accepts, fall through to UnknownDeviceConfiguration here.
                case SwiftDeviceID.stm32ReentGate:
                case SwiftDeviceID.stm32A100Swift4ReentGate:
                    switch (info.CodeplugVersion)
                    {
                        case 5:
                            return IpUsbObGateDeviceConfigurationV5.Parse(data, index);
                        case 6:
                            return IpUsbObGateDeviceConfigurationV6.Parse(data, index);
                        case 7:
                            return new IpUsbObGateDeviceConfigurationV7(data, index);
                    }
                    break;

                case SwiftDeviceID.stm32ErptIpAO:
                    switch (info.CodeplugVersion)
                    {
                        case 1:
                            return IpAnalogGateDeviceConfiguration.Parse(data, index);
                        case 2:
                            return IpAnalogGateDeviceConfigurationV2.Parse(data, index);

                        case 3:
                            return IpAnalogGateDeviceConfigurationV3.Parse(data, index);
                        case 4:
                            return IpAnalogGateDeviceConfigurationV4.Parse(data, index);

                        case 5:
                            return IpAnalogGateDeviceConfigurationV5.Parse(data, index);
                        case 6:
                            return IpAnalogGateDeviceConfigurationV6.Parse(data, index);
                        case 7:
                            return new IpAnalogGateDeviceConfigurationV7(data, index);
                    }
                    break;

                // Shares the V5–V7 analog layouts with stm32ErptIpAO but accepts no version below
                // 5.
                case SwiftDeviceID.stm32AnalogIpGateOb:
                    switch (info.CodeplugVersion)
                    {
                        case 5:
                            return IpAnalogGateDeviceConfigurationV5.Parse(data, index);
                        case 6:
                            return IpAnalogGateDeviceConfigurationV6.Parse(data, index);
                        case 7:
                            return new IpAnalogGateDeviceConfigurationV7(data, index);
                    }
                    break;

                case SwiftDeviceID.stm32A100Swift4Ipg2Iridium:
                    switch (info.CodeplugVersion)
                    {
                        case 4:
                            return IpAnalogGateA100DeviceConfigurationV4.Parse(data, index);
                        case 5:
                            return IpAnalogGateA100DeviceConfigurationV5.Parse(data, index);
                        case 6:
                            return IpAnalogGateA100DeviceConfigurationV6.Parse(data, index);
                        case 7:
                            return new IpAnalogGateA100DeviceConfigurationV7(data, index);
                    }
                    break;

                // Same A100 analog layouts as the Ipg2 case above, minus version 4, which here
                // yields UnknownDeviceConfiguration.
                case SwiftDeviceID.stm32A100Swift4Ipg1Iridium:
                    switch (info.CodeplugVersion)
                    {
                        case 5:
                            return IpAnalogGateA100DeviceConfigurationV5.Parse(data, index);
                        case 6:
                            return IpAnalogGateA100DeviceConfigurationV6.Parse(data, index);
                        case 7:
                            return new IpAnalogGateA100DeviceConfigurationV7(data, index);
                    }
                    break;

                case SwiftDeviceID.stm32IpNrfOb:
                    switch (info.CodeplugVersion)
                    {
                        case 1:
                            return IpNrfObGateDeviceConfiguration.Parse(data, index);
                        case 2:
                            return IpNrfObGateDeviceConfigurationV2.Parse(data, index);
                        case 3:
                            return IpNrfObGateDeviceConfigurationV3.Parse(data, index);
                        case 4:
                            return IpNrfObGateDeviceConfigurationV4.Parse(data, index);
                        case 5:
                            return IpNrfObGateDeviceConfigurationV5.Parse(data, index);
                    }
                    break;

                case SwiftDeviceID.stm32GsmErptIp:
                case SwiftDeviceID.stm32BleAbIp:
                    switch (info.CodeplugVersion)
                    {
                        case 4:
                            return IpUsbObGateA100DeviceConfigurationV4.Parse(data, index);
                        case 5:
                            return IpUsbObGateA100DeviceConfigurationV5.Parse(data, index);
                        case 6:
                            return IpUsbObGateA100DeviceConfigurationV6.Parse(data, index);
                        case 7:
                            return new IpUsbObGateA100DeviceConfigurationV7(data, index);
                    }
                    break;
                // These two UIDs take the A100 USB layouts from version 5. The preceding case, for
                // stm32GsmErptIp and stm32BleAbIp, also accepts version 4.
                case SwiftDeviceID.stm32MtmIpGateA100Ping:
                case SwiftDeviceID.stm32MtmIpGateA100Swift4:
                    switch (info.CodeplugVersion)
                    {
                        case 5:
                            return IpUsbObGateA100DeviceConfigurationV5.Parse(data, index);
                        case 6:
                            return IpUsbObGateA100DeviceConfigurationV6.Parse(data, index);
                        case 7:
                            return new IpUsbObGateA100DeviceConfigurationV7(data, index);
                    }
                    break;
                // The MTM gate UIDs have their own layout classes, separate from the A100 MTM UIDs
                // just above.
                case SwiftDeviceID.stm32MtmIpGateSwift4:
                case SwiftDeviceID.stm32MtmIpGatePing:
                    switch (info.CodeplugVersion)
                    {
                        case 5:
                            return MtmIpGateDeviceConfigurationV5.Parse(data, index);
                        case 6:
                            return MtmIpGateDeviceConfigurationV6.Parse(data, index);
                        case 7:
                            return new MtmIpGateDeviceConfigurationV7(data, index);
                    }
                    break;

                case SwiftDeviceID.stm32TransferNoKeypad:
                case SwiftDeviceID.stm32TransferWithKeypad:
                    switch (info.CodeplugVersion)
                    {
                        case 1:
                            return SwiftTravsferDeviceConfigurationV1.Parse(data, index);
                    }
                    break;

                case SwiftDeviceID.stm32Swift7Tracker:
                case SwiftDeviceID.stm32Swift7TackerShell:
                    switch (info.CodeplugVersion)
                    {
                        // Versions 1 and 2 stack their labels, so both go through the V1 parser
                        // for these tracker UIDs.
                        case 1:
                        case 2:
                            return Swift7DeviceConfigurationV1.Parse(data, index);
                    }
                    break;

                case SwiftDeviceID.stm32Swift7RS485Tracker:
                    switch (info.CodeplugVersion)
                    {
                        // For the RS485 tracker, versions 1 and 2 split: version 1 uses the V1
                        // layout and version 2 uses Swift7TrackerDeviceConfigurationV2.
                        case 1:
                            return Swift7DeviceConfigurationV1.Parse(data, index);
                        case 2:
                            return Swift7TrackerDeviceConfigurationV2.Parse(data, index);
                    }
                    break;
                case SwiftDeviceID.stm32Swift7SplcTracker:
                    switch (info.CodeplugVersion)
                    {
                        case 2:
                            return Swift7TrackerDeviceConfigurationV2.Parse(data, index);
                    }
                    break;

                case SwiftDeviceID.stm32Swift7TransferNoKeypad:
                case SwiftDeviceID.stm32Swift7TransferWithKeypad:
                    switch (info.CodeplugVersion)
                    {
                        // Both versions of the Swift7 transfer UIDs read with the same V1 transfer
                        // layout.
                        case 1:
                        case 2:
                            return Swift7UsbTransferConfigurationV1.Parse(data, index);
                    }
                    break;

                case SwiftDeviceID.stm32Swift7Mas18UsbContainer:
                case SwiftDeviceID.stm32Swift7Mas18SplcRS485Container:
                    switch (info.CodeplugVersion)
                    {
                        // These container UIDs accept only version 2, yet reuse the V1 transfer
                        // layout.
                        case 2:
                            return Swift7UsbTransferConfigurationV1.Parse(data, index);
                    }
                    break;

                case SwiftDeviceID.stm32Swift7MasRS485Tracker:
                    switch (info.CodeplugVersion)
                    {
                        // Version 1 of this UID already maps to the V2 tracker layout, so the
                        // class suffix does not follow the codeplug version.
                        case 1:
                            return Swift7TrackerDeviceConfigurationV2.Parse(data, index);
                    }
                    break;

                case SwiftDeviceID.stm32Swift7BleAdpt:
                    switch (info.CodeplugVersion)
                    {
                        case 1:
                            return SwiftNR1000Configuration.Parse(data, index);
                    }
                    break;

                // Case labels match regardless of where they are written, so this default fires
                // only for UIDs named in no case. The UIDs listed after it still reach the
                // fallback below instead of throwing.
                default:
                    throw new System.ArgumentOutOfRangeException();

                // Recognised UIDs with no parsable layout: they break straight out, and the result
                // carries only their header.
                case SwiftDeviceID.stm32Swift:
                case SwiftDeviceID.stm32SwiftErptFlightWay:
                case SwiftDeviceID.stm32SwiftErptA100:
                case SwiftDeviceID.stm32SwiftErptA100FlightWay:
                case SwiftDeviceID.stm32Sgate:
                case SwiftDeviceID.stm32SgateBle:
                case SwiftDeviceID.stm32IpErpt:
                case SwiftDeviceID.stm32SwiftErptNrf:
                case SwiftDeviceID.stm32SwiftKit:
                case SwiftDeviceID.stm32SwiftUmp:
                case SwiftDeviceID.stm32GsgConfig:
                case SwiftDeviceID.stm32Swift7UnknownBase:
                case SwiftDeviceID.stm32Swift7RTC:
                case SwiftDeviceID.stm32Swift7GateRS485:
                case SwiftDeviceID.stm32Swift7SGate:
                case SwiftDeviceID.stm32Swift7Keyboard:
                case SwiftDeviceID.stm32Swift7Mas18Container:
                case SwiftDeviceID.stm32Swift7KeyboardMas18:
                    break;
            }
            // Every break above lands here. The caller still gets a non-null object holding the
            // parsed header, so Render can write DeviceInformation even though the body layout is
            // unknown.
            return new UnknownDeviceConfiguration() { DeviceInformation = info };
        }

        /// <summary>
        /// Чтение конфигурации устройства из сырых данных
        /// </summary>
        /// <param name="data">Сырые данные</param>
        /// <param name="index">Индекс с которого начинается конфигурация устройства</param>
        /// <returns></returns>
        [NotNull]
        public static DeviceConfiguration Parse(byte[] data, int index)
        {
            // index is passed by ref, so whatever offset DeviceInformation.Parse leaves in it is
            // the position the configuration parser starts from.
            var info = DeviceInformation.Parse(data, ref index);
            // May throw ArgumentOutOfRangeException for a UID that no case names; this method does
            // not catch it.
            var config = Parse(info, data, index);

            // Guards the CanBeNull contract of the inner Parse: a null from any layout parser
            // becomes an UnknownDeviceConfiguration, which keeps the NotNull promise of this
            // overload.
            if (config == null)
                return new UnknownDeviceConfiguration() { DeviceInformation = info };
            // Overwrites whatever the layout parser stored, so the returned configuration always
            // holds exactly the header that was just read.
            config.DeviceInformation = info;
            return config;
        }

        // Merges components from sourceCfg into the components this object already holds; it
        // replaces no references. Because it is virtual, a subclass can extend it for its own
        // members. A null sourceCfg fails inside reflection at the first instance property read.
        public virtual void Copy(DeviceConfiguration sourceCfg)
        {
            // Enumerates the public properties visible on DeviceConfiguration itself, not on the
            // runtime subclass, so properties declared only in a derived class are not visited
            // here.
            foreach (var pi in typeof(DeviceConfiguration).GetProperties())
            {
                // The Visible flags, other non-model properties and empty source slots all give
                // null through "as" and are skipped.
                var src = pi.GetValue(sourceCfg) as ConfigurationModelBase;
                if(src == null) continue;
                // If this object's slot is empty, nothing is copied for that component. Copy never
                // creates or assigns a component, so the target must already have it.
                var cfg = pi.GetValue(this) as ConfigurationModelBase;
                // Delegates to the component's own Copy, so existing references held elsewhere
                // keep pointing at the updated objects.
                cfg?.Copy(src);
            }
        }
    }
}
