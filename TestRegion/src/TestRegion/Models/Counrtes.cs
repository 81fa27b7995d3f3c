/*
 * Holds a named group of DataCity items for a bindable tree and searches them. It matches the
 * group name, marks a city found by exact name through IsSelected2, and checks user names or
 * selection state. Setters raise PropertyChanged through the base class.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TestRegion.Models
{
    public class Counrtes : BusinessEntityBase
    {
        private List<DataCity> shetOne;
        private string name = "";
        private bool isExpanded;
        private string _id;
        /// <summary>
        /// A null items argument leaves Cites as an empty list, so the searches below can iterate
        /// it.
        /// </summary>
        public Counrtes(IEnumerable<DataCity> items, string name)
        {
            Cites = new List<DataCity>();
            if (items != null) Cites = items.ToList();
            Name = name;
        }

        #region Property


        /// <summary>
        /// Raises the change event on every set, even when the value is the same.
        /// </summary>
        public bool IsExpanded
        {
            get { return isExpanded; }
            set
            {
                isExpanded = value;
                RaisePropertyChanged("IsExpanded");
            }
        }



        public string Name
        {
            get { return name; }
            set
            {
                if (name != value)
                {
                    name = value;
                    RaisePropertyChanged("Name");
                }
            }
        }

        public string ID
        {
            get { return _id; }
            set
            {
                if (_id != value)
                {
                    _id = value;
                    RaisePropertyChanged("ID");
                }
            }
        }



        public List<DataCity> Cites
        {
            get { return shetOne; }
            set
            {
                if (shetOne != value)
                {
                    shetOne = value;
                    RaisePropertyChanged("Cites");
                }
            }
        }

        #endregion
        /// <summary>
        /// Clears IsSelected2 on every city; IsSelected is left as it is.
        /// </summary>
        public void UnSelected()
        {
            foreach (var item in Cites)
            {
                item.IsSelected2 = false;
            }
        }

        /// <summary>
        /// Case-insensitive substring test on Name; an empty filterText matches any group.
        /// </summary>
        public virtual bool Contains(string filterText)
        {
            if (Name.IndexOf(filterText, StringComparison.OrdinalIgnoreCase) >= 0)
                return true;

            return false;
        }

        /// <summary>
        /// Case-sensitive exact match. Only the first matching city gets IsSelected2, and cities
        /// selected earlier stay selected.
        /// </summary>
        public virtual bool Find(string nameCity)
        {
            string filterText = nameCity;
            foreach (DataCity item in Cites)
            {
                if (item.Name.Equals(filterText))
                {
                    item.IsSelected2 = true;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// True as soon as any city has IsSelected2 set; an empty list gives false.
        /// </summary>
        public virtual bool FindSelected()
        {
            foreach (DataCity item in Cites)
            {
                if (item.IsSelected2)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Compares NameUser exactly and changes no selection.
        /// </summary>
        public virtual bool FindUserName(string nameCity)
        {
            string filterText = nameCity;
            foreach (DataCity item in Cites)
            {
                if (item.NameUser.Equals(filterText))
                {
                    return true;
                }
            }
            return false;
        }


    }
}
