/*
 * Edits one connection record in a WPF control. The record's fields are mirrored into string
 * dependency properties that the view binds to, and each property's change callback writes the
 * parsed value back into that same record. Setting RecordObj drives the whole refresh: it rebuilds
 * the device list and pushes every field outward, so the record must be assigned before those
 * properties are touched. On load, the most recently used stored record is selected. Text-box and
 * combo-box commands then feed edits in, and AllowClose saves the record into the stored
 * connection list before the window may close.
 */
using GALVETIX.Common.Interfaces;
using GALVETIX.Swift.CPS.Converters;
using GALVETIX.Swift.CPS.Helpers;
using GALVETIX.Swift.CPS.Properties;
using GALVETIX.Swift.CPS.WpfComands;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using GALVETIX.Swift.WpfControls.ExtensionMethods;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
namespace GALVETIX.Swift.CPS.UIModels.ConnectionManager
{
    /// <summary>
    /// Interaction logic for CDataControl.xaml
    /// </summary>
    public partial class CDataControl : INotifyPropertyChanged, IWindowClosing
    {
        /// <summary>
        /// DoLoadedCmd sets this to true once a stored record of the current connection type
        /// exists; nothing in this class sets it back to false.
        /// </summary>
        public static readonly DependencyProperty ButtonEnablerProperty =
            DependencyProperty.Register("ButtonEnabler", typeof(bool), typeof(CDataControl));

        public bool ButtonEnabler
        {
            get { return (bool)GetValue(ButtonEnablerProperty); }
            set
            {
                SetValue(ButtonEnablerProperty, value);
                onPropertyChanged("ButtonEnabler");
            }
        }

        /// <summary>
        /// The RecordObj setter sets this only when it finds a device entry matching the record, so
        /// otherwise the previous entry stays selected.
        /// </summary>
        public static readonly DependencyProperty SelItemObjProperty =
                    DependencyProperty.Register("SelItemObj", typeof(EnumDecription), typeof(CDataControl));

        public EnumDecription SelItemObj
        {
            get { return (EnumDecription)GetValue(SelItemObjProperty); }
            set
            {
                SetValue(SelItemObjProperty, value);
                onPropertyChanged("SelItemObj");
            }
        }

        public static readonly DependencyProperty ItSourceProperty =
                    DependencyProperty.Register("ItSource", typeof(ObservableCollection<EnumDecription>), typeof(CDataControl));

        /// <summary>
        /// The RecordObj setter clears and refills this collection in place, and this setter raises
        /// no PropertyChanged, so the view depends on the collection's own change notifications.
        /// </summary>
        public ObservableCollection<EnumDecription> ItSource
        {
            get { return (ObservableCollection<EnumDecription>)GetValue(ItSourceProperty); }
            set
            {
                SetValue(ItSourceProperty, value);
            }
        }

        /// <summary>
        /// Each of the five CDC properties registers a change callback that copies its value into
        /// RecordObj. Edits therefore reach the record even when a binding writes through SetValue
        /// and skips the CLR setter.
        /// </summary>
        public static readonly DependencyProperty AliasCDCProperty =
         DependencyProperty.Register("AliasCDC", typeof(string), typeof(CDataControl)
                , new UIPropertyMetadata(OnAliasCDCChanged));

        public string AliasCDC
        {
            get { return (string)GetValue(AliasCDCProperty); }
            set
            {
                SetValue(AliasCDCProperty, value);
                onPropertyChanged("AliasCDC");
            }
        }

        public static readonly DependencyProperty IPAddressCDCProperty =
         DependencyProperty.Register("IPAddressCDC", typeof(string), typeof(CDataControl)
                , new UIPropertyMetadata(OnIpAddressChanged));

        public string IPAddressCDC
        {
            get { return (string)GetValue(IPAddressCDCProperty); }
            set
            {
                SetValue(IPAddressCDCProperty, value);
                // The change callback has already stored a parsable address. This second pass also
                // covers text that does not parse, setting the record's address from "0", but it
                // runs only when code calls this setter and not when a binding writes the
                // property.
                IPAddress ipTryAddress;
                if (IPAddress.TryParse(value,out ipTryAddress))
                {
                    if (RecordObj.IPAddress != ipTryAddress)
                    {
                        RecordObj.IPAddress = ipTryAddress;
                    }
                }
                else
                {
                    RecordObj.IPAddress = IPAddress.Parse("0");
                }
                onPropertyChanged("IPAddressCDC");
            }
        }

        public static readonly DependencyProperty RadioIdCDCProperty =
         DependencyProperty.Register("RadioIdCDC", typeof(string), typeof(CDataControl)
                , new UIPropertyMetadata(OnRadioIdCDCChanged));

        public string RadioIdCDC
        {
            get { return (string)GetValue(RadioIdCDCProperty); }
            set
            {
                SetValue(RadioIdCDCProperty, value);
                onPropertyChanged("RadioIdCDC");
            }
        }

        public static readonly DependencyProperty PortCDCProperty =
         DependencyProperty.Register("PortCDC", typeof(string), typeof(CDataControl)
                , new UIPropertyMetadata(OnPortCDCChanged));

        public string PortCDC
        {
            get { return (string)GetValue(PortCDCProperty); }
            set
            {
                SetValue(PortCDCProperty, value);
                onPropertyChanged("PortCDC");
            }
        }

        public static readonly DependencyProperty DescriptionCDCProperty =
         DependencyProperty.Register("DescriptionCDC", typeof(string), typeof(CDataControl)
                , new UIPropertyMetadata(OnDescriptionCDCChanged));

        public string DescriptionCDC
        {
            get { return (string)GetValue(DescriptionCDCProperty); }
            set
            {
                SetValue(DescriptionCDCProperty, value);
                onPropertyChanged("DescriptionCDC");
            }
        }

        public ICommand OpnCmd { get; set; }

        public ICommand DDClosedCmd { get; set; }

        private IpRecord m_ipRecordObj;
        public IpRecord RecordObj
        {
            get { return m_ipRecordObj; }
            set
            {
                // This field is assigned first because the property callbacks triggered below
                // write into RecordObj, which must already be the new record.
                m_ipRecordObj = value;

                //  Filling ItemSource Collection
                EnumToCollectionConverter cnvObj = new EnumToCollectionConverter();
                // The device list comes from the LAN device enum for LAN records and from the
                // remote device enum for every other connection type.
                Enum selDevice = m_ipRecordObj.ConnectionType == ConnectionEnum.LAN
                    ? (Enum)RecordObj.LanDevice
                    : (Enum)RecordObj.RemoteDevice;
                List<EnumDecription> converterList = (List<EnumDecription>)cnvObj.Convert(selDevice, null, null, null);
                ItSource.Clear();
                EnumDecription findedItem = null;
                // Entries are matched to the current device by comparing enum names as strings,
                // and every entry is added whether or not it matches.
                foreach (EnumDecription item in converterList)
                {
                    if (item.Key.ToString() == selDevice.ToString())
                        findedItem = item;
                    ItSource.Add(item);
                }
                if (findedItem != null)
                    SelItemObj = findedItem;//DependencyProperty
                // Pushing the fields outward fires each change callback only when the value
                // differs, and those callbacks write back into the new record; for example, an
                // empty Port is written back as "0".
                AliasCDC = value.Alias; ;
                RadioIdCDC = value.RadioId.ToString(); ;
                PortCDC = value.Port;
                DescriptionCDC = value.Description;
                // value.IPAddress must not be null here, because ToString is called on it.
                IPAddressCDC = value.IPAddress.ToString();

                onPropertyChanged("SelItemObj");
            }
        }
        public ICommand AliasCDCChangedCmd { get; set; }
        public ICommand DeviceCDCChangedCmd { get; set; }
        public ICommand RadioIdCDCChangedCmd { get; set; }
        public ICommand PortCDCChangedCmd { get; set; }
        public ICommand DescriptionCDCChangedCmd { get; set; }

        public ICommand LoadedCmd { get; set; }

        /// <summary>
        /// CDataControl  Content
        /// </summary>
        public CDataControl()
        {
            InitializeComponent();
            ItSource = new ObservableCollection<EnumDecription>();
            // ConnectionType is copied on the next line, after this assignment, so the device list
            // built here follows the new record's default type. DoLoadedCmd replaces the record
            // once the control loads.
            RecordObj = new IpRecord();
            RecordObj.ConnectionType = UserSettings.Current.ConnectionType;
            //  Commands ----------------------
            OpnCmd = new SimpleCommand(DoOpnCmd);
            DDClosedCmd = new SimpleCommandWithParameter(DoDDClosedCmd);
            AliasCDCChangedCmd = new SimpleCommandWithParameter(DoAliasCDCChangedCmd);
            RadioIdCDCChangedCmd = new SimpleCommandWithParameter(DoRadioIdCDCChangedCmd);
            PortCDCChangedCmd = new SimpleCommandWithParameter(DoPortCDCChangedCmd);
            DescriptionCDCChangedCmd = new SimpleCommandWithParameter(DoDescriptionCDCChangedCmd);
            LoadedCmd = new SimpleCommandWithParameter(DoLoadedCmd);
            // This is decided only at construction, so later changes to the connection type do not
            // restore the row.
            if (UserSettings.Current.ConnectionType == ConnectionEnum.LAN)
            {
                //   Make invisible RadioId control
                RadioIdRow.Height = new GridLength(0);
            }
            
        }

        /// <summary>
        /// Finds the stored record most recently used for the current connection type, copies its
        /// fields into a fresh IpRecord and assigns it. When nothing is stored, it assigns an empty
        /// record instead.
        /// </summary>
        private void DoLoadedCmd(object sender)
        {
            ConnectionEnum myConnEnum = UserSettings.Current.ConnectionType;
            DateTime dtTimeMin = new DateTime();
            DateTime dtTimeMax = new DateTime();
            if (UserSettings.Current.ConnectionDataList != null &&
                UserSettings.Current.ConnectionDataList.Count != 0)
            {
                // This "Nothing" placeholder survives only if the second pass finds no record with
                // the chosen timestamp.
                IpRecord selItem = new IpRecord();
                selItem.Alias = "Nothing";
                selItem.LastUse = dtTimeMin;
                selItem.IPAddress = IPAddress.Parse("0.0.0.0");
                selItem.Port = "0";
                selItem.Description = "";
                selItem.ConnectionType = myConnEnum;
                //  Find selItem
                foreach (IpRecord ipRecItem in UserSettings.Current.ConnectionDataList)
                {
                    // The >= comparison lets equal timestamps through. dtTimeMax starts at the
                    // default DateTime, so if no record has the current type it stays there and
                    // only a record stamped with that default can match below.
                    if (ipRecItem.LastUse >= dtTimeMax && ipRecItem.ConnectionType==myConnEnum)
                    {
                        dtTimeMax = ipRecItem.LastUse;
                    }
                }
                // This pass matches on LastUse alone and copies the first hit. For example, if
                // records of the current type were used at 10:00 and 12:00, the first record of
                // any type stamped 12:00 is taken.
                foreach (IpRecord ipRecItem in UserSettings.Current.ConnectionDataList)
                {
                    if (ipRecItem.LastUse == dtTimeMax)
                    {
                        selItem.Alias = ipRecItem.Alias;
                        selItem.LanDevice = ipRecItem.LanDevice;
                        selItem.RemoteDevice = ipRecItem.RemoteDevice;
                        selItem.IPAddress = ipRecItem.IPAddress;
                        selItem.RadioId = ipRecItem.RadioId;
                        selItem.ConnectionType = ipRecItem.ConnectionType;
                        selItem.Port = ipRecItem.Port;
                        selItem.Description = ipRecItem.Description;
                        selItem.LastUse = ipRecItem.LastUse;
                        break;
                    }
                }
                RecordObj = selItem;
            }
            else
            {
                IpRecord selItem = new IpRecord();
                selItem.Alias = "";
                selItem.LastUse = dtTimeMin;
                selItem.IPAddress = IPAddress.Parse("0.0.0.0");
                selItem.Port = "0";
                selItem.Description = "";
                selItem.ConnectionType = myConnEnum;
                RecordObj = selItem;
            }
            // ButtonEnabler becomes true only when at least one stored record has the current
            // connection type.
            if (UserSettings.Current.ConnectionDataList != null)
            foreach (IpRecord ipRecItem in UserSettings.Current.ConnectionDataList)
            {
                if (ipRecItem.ConnectionType == myConnEnum)
                {
                    ButtonEnabler=true; ;
                    break;
                }
            }
        }
        /// <summary>
        /// The four text commands work alike. The parameter is the TextBox itself, and its text
        /// goes through the CLR setter, whose SetValue fires the change callback that updates
        /// RecordObj.
        /// </summary>
        private void DoAliasCDCChangedCmd(object sender)
        {
            TextBox selControl = (TextBox)sender;
            AliasCDC = selControl.Text;//if Not using dependency 
        }

        private void DoRadioIdCDCChangedCmd(object sender)
        {
            TextBox selControl = (TextBox)sender;
            RadioIdCDC = selControl.Text;//if Not using dependency 
        }

        private void DoPortCDCChangedCmd(object sender)
        {
            TextBox selControl = (TextBox)sender;
            PortCDC = selControl.Text;//if Not using dependency 
        }

        private void DoDescriptionCDCChangedCmd(object sender)
        {
            TextBox selControl = (TextBox)sender;
            DescriptionCDC = selControl.Text;//if Not using dependency 
        }


        private static void OnAliasCDCChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            CDataControl c = (CDataControl)obj;
            c.RecordObj.Alias = c.AliasCDC;
        }

        /// <summary>
        /// Unparsable text leaves the previous address in place, unlike the RadioId and Port
        /// callbacks, which fall back to zero.
        /// </summary>
        private static void OnIpAddressChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            CDataControl c = (CDataControl)obj;
            IPAddress ipAddres;
            if (IPAddress.TryParse(c.IPAddressCDC, out ipAddres))
            {
                c.RecordObj.IPAddress = ipAddres;
            }
        }

        /// <summary>
        /// Text that is not a whole number, such as "12a" or an empty string, stores RadioId 0
        /// instead of keeping the old value.
        /// </summary>
        private static void OnRadioIdCDCChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            CDataControl c = (CDataControl)obj;
            int resParseInt = 0;
            if (int.TryParse(c.RadioIdCDC, out resParseInt))
            {
                c.RecordObj.RadioId = resParseInt;
            }
            else
            { 
                c.RecordObj.RadioId = 0;
            }

        }

        /// <summary>
        /// Only an exactly empty string maps to "0". A null value is not equal to string.Empty, so
        /// it is stored as null.
        /// </summary>
        private static void OnPortCDCChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            CDataControl c = (CDataControl)obj;
            if (c.PortCDC == string.Empty)
            {
                c.RecordObj.Port = "0";
                return;
            }
            else
                c.RecordObj.Port = c.PortCDC;
                
        }

        private static void OnDescriptionCDCChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            CDataControl c = (CDataControl)obj;
            c.RecordObj.Description = c.DescriptionCDC;

        }

        /// <summary>
        /// Opens the connection manager modally in read-configuration mode. Only a positive result
        /// replaces the record, and it assigns a clone of the manager's selected item through the
        /// RecordObj setter so every field and the device list refresh.
        /// </summary>
        private void DoOpnCmd()
        {
            CManager manCnfg = new CManager(ChooseDeviceWindowMode.ReadConfiguration);
            manCnfg.ShowDialog(this,Properties.Resources.CDataControlTitle);
            if (manCnfg.WindowResult)
            {
                IpRecord locRecord = (IpRecord)manCnfg.SelItemCMan.Clone();
                RecordObj = locRecord;
            }
        }

        /// <summary>
        /// The parameter is the combo box. The selected entry's key is cast to the LAN or remote
        /// device enum according to the record's connection type, and any other connection type
        /// leaves the record unchanged.
        /// </summary>
        private void DoDDClosedCmd(object sender)
        {

            ComboBox selCB = (ComboBox)sender;
            if (RecordObj.ConnectionType == ConnectionEnum.LAN)
            {
                EnumDecription myObj = (EnumDecription)selCB.SelectedItem;
                RecordObj.LanDevice= ((SwiftLanDevices)myObj.Key);
                return;
            }
            if (RecordObj.ConnectionType == ConnectionEnum.OTAP)
            {
                EnumDecription myObj = (EnumDecription)selCB.SelectedItem;
                RecordObj.RemoteDevice =((SwiftDeviceGroups)myObj.Key);
                return;
            }
        }
        /// <summary>
        /// PropertyChangedEventHandler Content
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        protected void onPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// IWindowClosing  Content
        /// </summary>
        public bool AllowClose()
        {
            // The record is saved on every close attempt, and closing is never refused.
            ApplyConnectionData(RecordObj);
            return true;
        }


        /// <summary>
        /// The record is serialized before the scan. A match on connection type, address, port and
        /// radio id reloads the record from that XML, and with no match a new ConnectionDataRecord
        /// built from the XML is appended. Unlike DoLoadedCmd, this assumes ConnectionDataList is
        /// not null.
        /// </summary>
        private void ApplyConnectionData(IpRecord recordInstance)
        {
            string item = recordInstance.SerializeXml("IpRecord");
            bool foundEqual = false;
            foreach (IpRecord ipRecItem in UserSettings.Current.ConnectionDataList)
            {
                if (ipRecItem.ConnectionType == recordInstance.ConnectionType &&
                    ipRecItem.IPAddress.Equals(recordInstance.IPAddress) &&
                    ipRecItem.Port == recordInstance.Port &&
                    ipRecItem.RadioId == recordInstance.RadioId)
                {
                    recordInstance.DeserializeXml(item);
                    foundEqual = true;
                }
            }
            if (!foundEqual)
            {
                UserSettings.Current.ConnectionDataList.Add(new ConnectionDataRecord(item));
            }
        }
    }
}
