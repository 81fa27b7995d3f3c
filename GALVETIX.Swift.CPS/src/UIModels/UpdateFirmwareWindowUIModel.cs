using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using GALVETIX.Swift.Configurations.Firmware;
using GALVETIX.Swift.DeviceConnectors;

namespace GALVETIX.Swift.CPS.UIModels
{
    /// <summary>
    /// One device row of the firmware update window: the device, the firmware files that fit it
    /// (newest first, boot loaders left out), the chosen one, its mode and whether the row is to be
    /// updated. Name is the row's number; the row's radio button finds it by it.
    /// </summary>
    public class UpdateFirmwareWindowUIModel : INotifyPropertyChanged, IDisposable
    {
        private bool m_needToUpdate;
        private SwiftFirmware m_selectedFirmware;

        public UpdateFirmwareWindowUIModel(SwiftDevice device)
        {
            ConnectionInterface = device;
            Firmwares = SwiftFirmwaresSearcher.Firmwares
                .Where(f => !f.IsBootloader && f.DeviceUid == device.DeviceInfo.DeviceUid)
                .OrderByDescending(f => f.FirmwareId)
                .ToList();
            m_selectedFirmware = Firmwares.FirstOrDefault();
            m_needToUpdate = true;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public string Name { get; set; }

        /// <summary>The device of the row.</summary>
        public SwiftDevice ConnectionInterface { get; private set; }

        public IList<SwiftFirmware> Firmwares { get; private set; }

        public bool NeedToUpdate
        {
            get { return m_needToUpdate; }
            set
            {
                m_needToUpdate = value;
                onPropertyChanged(nameof(NeedToUpdate));
            }
        }

        public SwiftFirmware SelectedFirmware
        {
            get { return m_selectedFirmware; }
            set
            {
                m_selectedFirmware = value;
                onPropertyChanged(nameof(SelectedFirmware));
                onPropertyChanged(nameof(SelectedMode));
            }
        }

        /// <summary>
        /// The mode of the chosen firmware: the name of the device it is made for.
        /// </summary>
        public string SelectedMode
        {
            get { return m_selectedFirmware == null ? string.Empty : SwiftDevice.GetDeviceName(m_selectedFirmware.DeviceUid); }
        }

        /// <summary>
        /// Closes the connection to the device of the row.
        /// </summary>
        public void Dispose()
        {
            ConnectionInterface?.Disconnect();
        }

        private void onPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
