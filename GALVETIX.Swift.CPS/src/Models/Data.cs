/*
 * Supplies a shared base type for bindable data rows, plus three concrete rows that each carry a
 * Select flag. CanLogData also holds a CanLog model, created with the object. Each Select setter
 * raises its notification only when the flag changes.
 */
using GALVETIX.Swift.CPS.Rules;

namespace GALVETIX.Swift.CPS.Models
{
    /// <summary>
    /// Adds nothing to BusinessEntityBase; it only gives the classes below a common base type.
    /// </summary>
    public class Data : BusinessEntityBase
    {

    }

    public class CanLogData : Data
    {
        bool _active;
        /// <summary>
        /// Created with the row, so Model is not null unless it is explicitly assigned null.
        /// </summary>
        GALVETIX.Swift.EL.Objects.Modules.CanLogModule.CanLog _can = new GALVETIX.Swift.EL.Objects.Modules.CanLogModule.CanLog();

        public bool Select
        {
            get { return _active; }
            set
            {
                if (_active != value)
                {
                    _active = value;
                    RaisePropertyChanged("Select");
                }
            }
        }

        public GALVETIX.Swift.EL.Objects.Modules.CanLogModule.CanLog Model
        {
            get { return _can; }
            set
            {
                // Compares references, so assigning the same CanLog instance raises nothing.
                if (_can != value)
                {
                    _can = value;
                    RaisePropertyChanged("Model");
                }
            }
        }
    }

    public class RFIDData : Data
    {
        bool _active;
        public bool Select
        {
            get { return _active; }
            set
            {
                if (_active != value)
                {
                    _active = value;
                    RaisePropertyChanged("Select");
                }
            }
        }

    }

    public class RawDataData : Data
    {
        bool _active;
        public bool Select
        {
            get { return _active; }
            set
            {
                if (_active != value)
                {
                    _active = value;
                    RaisePropertyChanged("Select");
                }
            }
        }
    }
}
