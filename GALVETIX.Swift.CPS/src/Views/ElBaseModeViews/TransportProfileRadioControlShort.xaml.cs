/*
 * Loads Cai, RadioId and Port from a radio transport module into three integer controls, and Save
 * writes them back after casting to byte, uint and ushort.
 */
using System.Windows;
using System.Windows.Controls;
using GALVETIX.Common.Helpers;
using GALVETIX.Swift.CPS.Commands;
using GALVETIX.Swift.CPS.Views;
using GALVETIX.Swift.EL.Modules;
using GALVETIX.Swift.EL.Modules.Transport;

namespace GALVETIX.Swift.CPS.Views.ElBaseModeViews
{
    public partial class TransportProfileRadioControlShort
    {
        private SwiftElRadioTransportSettingsModule m_radioProfile;

        #region Constructors
        public TransportProfileRadioControlShort()
        {
            InitializeComponent();
        }

        public TransportProfileRadioControlShort(SwiftElRadioTransportSettingsModule radioProfile)
        {
            InitializeComponent();
        }
        #endregion

        /// <summary>
        /// The profile must not be null here because its fields are read directly; Save depends on
        /// this call having stored it.
        /// </summary>
        public void Init(SwiftElRadioTransportSettingsModule radioProfile)
        {
            m_radioProfile = radioProfile;

            caiIntControl.ValueInt = m_radioProfile.Cai;
            radioIntControl.ValueInt = m_radioProfile.RadioId;
            portIntControl.ValueInt = m_radioProfile.Port;
        }

        public void Save()
        {
            // Without an earlier Init there is no profile, and Save leaves everything unchanged.
            if(m_radioProfile != null)
            {
                m_radioProfile.Cai = (byte)caiIntControl.ValueInt;
                m_radioProfile.RadioId = (uint)radioIntControl.ValueInt;
                m_radioProfile.Port = (ushort)portIntControl.ValueInt;
            }
        }
    }
}
