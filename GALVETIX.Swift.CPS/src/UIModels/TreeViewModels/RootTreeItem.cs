/*
 * A folder node in a tree view that holds a list of SecondTreeItem children and raises
 * property-change notifications through BusinessEntityBase, so a bound tree updates when its name,
 * ID, expansion or child list changes. The constructor fills the child list and the name. Contains
 * tests only the folder's own name against a filter text. Find and FindUserName scan the children
 * by exact name, and Find also marks the first hit as selected.
 */
using System;
using GALVETIX.Swift.CPS.Rules;
using System.Collections.Generic;
using System.Linq;

namespace GALVETIX.Swift.CPS.UIModels.TreeViewModels
{
    /// <summary>
    /// Папка файловой системы
    /// </summary>
    public class RootTreeItem : BusinessEntityBase
    {
        #region Fields

        private bool isExpanded;

        private string name = "";

        // Id папки
        private string _id;

        // Подпапки
        private List<SecondTreeItem> shetOne;

        #endregion
        #region Constructor
        /// <summary>
        /// пустой конструктор
        /// </summary>
        public RootTreeItem() { }

        /// <summary>
        /// Конструктор инициализации
        /// </summary>
        /// <param name="items">Список объектов, вложенных в папку</param>
        public RootTreeItem(IEnumerable<SecondTreeItem> items, string name)
        {
            // Starts with an empty list so Cites is not null after this constructor even when
            // items is null; the parameterless constructor leaves Cites null.
            Cites = new List<SecondTreeItem>();
            
            if(items != null)
            {
                Cites = items.ToList();
            }
            Name = name;
        }
        #endregion
        #region Properties

        /// <summary>
        /// Развернуть папку?
        /// </summary>
        public bool IsExpanded
        {
            get
            {
                return this.isExpanded;
            }

            set
            {
                this.isExpanded = value;
                // Notifies on every set, even when the value is unchanged, unlike Name and ID,
                // which notify only on a real change.
                this.RaisePropertyChanged("IsExpanded");
            }
        }

        /// <summary>
        /// Имя папки
        /// </summary>
        public string Name
        {
            get => this.name;
            set
            {
                if (this.name != value)
                {
                    this.name = value;
                    this.RaisePropertyChanged(nameof(this.Name));
                }
            }
        }

        // Id папки
        public string ID
        {
            get { return _id; }
            set
            {
                if (_id != value)
                {
                    _id = value;
                    RaisePropertyChanged(nameof(ID));
                }
            }
        }
        /// <summary>
        /// Объекты, вложенные в папку
        /// </summary>
        public List<SecondTreeItem> Cites
        {
            get => this.shetOne;
            set
            {
                // Compared by reference, so assigning a different list with the same items still
                // notifies.
                if (this.shetOne != value)
                {
                    this.shetOne = value;
                    RaisePropertyChanged(nameof(this.Cites));
                }
            }
        }

        #endregion
        /// <summary>
        /// Содержит ли папка объекты с фильтруемым именем?
        /// </summary>
        /// <param name="filterText">Искомое имя</param>
        public virtual bool Contains(string filterText)
        {
            // Checks only the folder's own Name and ignores case; for example "ma" matches "Main".
            // An empty filter matches every folder because IndexOf returns 0 for it.
            return (Name.IndexOf(filterText, StringComparison.OrdinalIgnoreCase) >= 0)
                ? true
                : false;
        }

        /// <summary>
        /// Содержит ли папка объект с заданным именем?
        /// </summary>
        /// <param name="nameCity"></param>
        public virtual bool Find(string nameCity)
        {
            string s = nameCity;

            // The comparison is ordinal and case-sensitive; only the first matching child is
            // selected and the scan stops there, so later children with the same name are left
            // untouched.
            foreach (var item in Cites)
            {
                if(item.Name.Equals(s))
                {
                    item.IsSelected = true;
                    return true;
                }
            }
            return false;
        }

        public virtual bool FindUserName(string nameCity)
        {
            string s = nameCity;
            
            // Same scan as Find but against NameUser, and it selects nothing.
            foreach (var item in Cites)
            {
                if (item.NameUser.Equals(s))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
