/*
 * Holds one menu entry's numeric id, text and icon, and raises PropertyChanged whenever a setter
 * receives a different value, so bound views can refresh. Id and Icon serialize as XML attributes,
 * while Text has no attribute, so XmlSerializer writes it as a child element.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Annotations;
namespace GALVETIX.Swift.EL.Functions.Mototrbo
{
    public class SwiftElMenuItem : INotifyPropertyChanged
    {
        private ushort m_id;
        private string m_text;
        [XmlAttribute]
        [SuppressMessage("ReSharper", "IdentifierTypo")]
        public ushort Id
        {
            get { return m_id; }
            set
            {
                // Assigning an equal value returns early, so no change event fires.
                if (m_id == value) return;
                m_id = value;
                OnPropertyChanged();
            }
        }
        public string Text
        {
            get { return m_text; }
            set
            {
                if (m_text == value) return;
                m_text = value;
                OnPropertyChanged();
            }
        }
        [XmlAttribute]
        public MototrboMenuIcons Icon
        {
            get { return m_icon; }
            set
            {
                if (m_icon == value) return;
                m_icon = value;
                OnPropertyChanged();
            }
        }
        private MototrboMenuIcons m_icon;
        public event PropertyChangedEventHandler     PropertyChanged;
        [NotifyPropertyChangedInvocator]
        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // With no subscribers, the null-conditional call raises nothing; CallerMemberName
            // supplies the calling property's name.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
