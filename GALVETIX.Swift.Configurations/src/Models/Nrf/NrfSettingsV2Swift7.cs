/*
 * Derives the NRF enabled state from the address bytes. There is no state when no address exists,
 * and the module counts as enabled when any byte is nonzero. Enabling fills every byte with
 * DefaultNrfAddressItem, and disabling zeros them.
 */
namespace GALVETIX.Swift.Configurations.Models.Nrf
{
    public class NrfSettingsV2Swift7 : NrfSettingsV2
    {
        public NrfSettingsV2Swift7()
        {
        }

        public NrfSettingsV2Swift7(byte[] data, ref int index) : base(data, ref index)
        {
        }

        public override bool? IsEnabled
        {
            // With no address, IsEnabled is null and setting it has no effect.
            get { return (m_Address == null) ? (bool?)null : state; }
            set
            {
                if (m_Address == null)
                    return;

                // Setting the current state again keeps a custom address. Setting null while
                // enabled takes the else branch and zeros the address.
                if (state != value)
                {
                    if (value == true)
                    {
                        for (int i = 0; i < m_Address.Length; i++)
                        {
                            m_Address[i] = NrfSettingsBase.DefaultNrfAddressItem;
                        }
                    }
                    else
                    {
                        for (int i = 0; i < m_Address.Length; i++)
                        {
                            m_Address[i] = 0;
                        }
                    }
                    // Address changes along with IsEnabled, so both are reported.
                    OnPropertyChanged("IsEnabled");
                    OnPropertyChanged("Address");
                }
            }
        }

        private bool state
        {
            get
            {
                for (int i = 0; i < m_Address.Length; i++)
                {
                    if (m_Address[i] != 0)
                        return true;
                }
                return false;
            }
        }
    }
}
