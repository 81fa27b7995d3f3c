/*
 * XML-serialisable beacon settings: Active, Timer, RSSI and KeepAlive are written as attributes of
 * the same names. Each setter stores the value and raises OnPropertyChanged with the property name
 * only when it differs from the stored one, so assigning an equal value raises no notification.
 */
using System.Xml.Serialization;

namespace GALVETIX.Swift.EL.Objects.Decorator.Models
{
    public class BeaconModel : BusinessEntityBaseEl
    {
        private bool _active;
        private int _time;
        private int _rssi;
        private int _keepALive;

        [XmlAttribute("Active")]
        public bool Active 
        {
            get { return _active; }
            set
            {
                // The equality guard also stops repeated notifications when deserialisation or a
                // binding writes back the current value.
                if (value != _active)
                {
                    _active = value;
                    OnPropertyChanged("Active");
                }
            }
        }
        [XmlAttribute("Timer")]
        public int Timer
        {
            get { return _time; }
            set
            {
                if (value != _time)
                {
                    _time = value;
                    OnPropertyChanged("Timer");
                }
            }
        }
        [XmlAttribute("RSSI")]
        public int RSSI
        {
            get { return _rssi; }
            set
            {
                if (value != _rssi)
                {
                    _rssi = value;
                    OnPropertyChanged("RSSI");
                }
            }
        }
        [XmlAttribute("KeepAlive")]
        public int KeepAlive
        {
            get { return _keepALive; }
            set
            {
                if (value != _keepALive)
                {
                    _keepALive = value;
                    OnPropertyChanged("KeepAlive");
                }
            }
        }
    }
}
