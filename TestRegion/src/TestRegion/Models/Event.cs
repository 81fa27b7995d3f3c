/*
 * Holds one device event as bindable properties. Each setter compares the incoming value with its
 * backing field and, only when they differ, stores it and then calls RaisePropertyChanged with the
 * property's name, so assigning an equal value raises nothing. No property depends on another, so
 * they may be set in any order.
 */
using GALVETIX.Map.Common.Geometric;
using GALVETIX.Swift.Messages.Swift.Event;

namespace TestRegion.Models
{
    /// <summary>
    /// One device event: its order, time, speed, position, type and two raw parameters.
    /// </summary>
    public class Event : BusinessEntityBase
    {
        private int _index;
        private int _speed;
        /// <summary>
        /// Starts empty rather than null, so Time reads as an empty string until it is assigned.
        /// </summary>
        string time = string.Empty;
        /// <summary>
        /// Created at construction so the Location setter has coordinates to compare against on its
        /// first assignment.
        /// </summary>
        private GeoPoint point = new GeoPoint();
        private SwiftEventTypes data;
        private uint param1;
        private uint param2;
        public int Index
        {
            get { return _index; }
            set
            {
                // Setting Index to its current value, for example 0 on a new event, leaves the
                // field alone and raises no notification.
                if (value != _index)
                {
                    // The field is stored before the notification so handlers that read Index see
                    // the new value.
                    _index = value; RaisePropertyChanged(nameof(Index));
                }
            }
        }
        public string Time
        {
            get { return time; }
            set
            {
                // Strings compare by value here, so an equal time held in a different string
                // instance raises nothing.
                if (value != time)
                {
                    time = value; RaisePropertyChanged(nameof(Time));
                }
            }
        }
        public int Speed
        {
            get { return _speed; }
            set
            {
                if (value != _speed)
                {
                    _speed = value; RaisePropertyChanged(nameof(Speed));
                }
            }
        }

        /// <summary>
        /// Only latitude and longitude are compared, so a value differing in other members is not
        /// stored. The compare reads point's members, which relies on GeoPoint being usable in its
        /// default state.
        /// </summary>
        public GeoPoint Location
        {
            get { return point; }

            set
            {
                if (value.Latitude != point.Latitude || value.Longitude != point.Longitude)
                {
                    point = value;
                    RaisePropertyChanged(nameof(Location));
                }
            }
        }


        public SwiftEventTypes EventData
        {
            get { return data; }
            set
            {
                if (value != data)
                {
                    data = value; RaisePropertyChanged(nameof(EventData));
                }
            }
        }

        public uint Param1
        {
            get { return param1; }
            set
            {
                if (value != param1)
                {
                    param1 = value; RaisePropertyChanged(nameof(Param1));
                }
            }
        }
        public uint Param2
        {
            get { return param2; }
            set
            {
                if (value != param2)
                {
                    param2 = value; RaisePropertyChanged(nameof(Param2));
                }
            }
        }


    }
}
