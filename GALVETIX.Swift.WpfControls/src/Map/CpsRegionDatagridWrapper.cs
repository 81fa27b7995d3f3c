using System.ComponentModel;
using GALVETIX.Common.Objects;

namespace GALVETIX.Swift.WpfControls.Map
{
    /// <summary>
    /// A row of the region list: the region, its name and the check box. Checking a row tells the
    /// list container, which updates the "all" check box and the delete button.
    /// </summary>
    public class CpsRegionDatagridWrapper : INotifyPropertyChanged
    {
        private readonly ListContainer m_container;
        private bool m_isChecked;

        public CpsRegionDatagridWrapper(CpsRegion region, ListContainer container)
        {
            Region = region;
            m_container = container;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public CpsRegion Region { get; private set; }

        public string RegionName
        {
            get { return Region.Name; }
        }

        public bool IsChecked
        {
            get { return m_isChecked; }
            set
            {
                if (m_isChecked == value)
                {
                    return;
                }
                m_isChecked = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("IsChecked"));
                }
                if (m_container != null)
                {
                    m_container.ListChangedThrowEvent();
                }
            }
        }
    }
}
