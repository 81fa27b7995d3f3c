/*
 * Keeps global variables laid out back to back in one memory area, each variable's Address being
 * the sum of the GetValueSize results of all variables before it. Every insert, replace, remove or
 * clear re-runs that layout and stores the total in UsedMemorySize, which raises its own change
 * notification. A handler attached to each held variable re-runs the layout when its VariableType
 * changes, and re-checks name uniqueness when its Name changes, reporting the result back to that
 * variable. Validate reports a total above MaxMemorySize and adds each variable's own checks plus
 * its name check.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Extentions.UserDataManagement;
using GALVETIX.Swift.EL.Objects.Exceptions.RenderExceptions;
using GALVETIX.Swift.EL.Objects.Validation;
using GALVETIX.Swift.EL.Properties;

namespace GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections
{
    public class SwiftElGlobalVariablesCollection : ObservableCollection<SwiftElGlobalVariable>
    {
        /// <summary>
        /// Holds the total returned by the most recent UpdateAddresses call made by this
        /// collection.
        /// </summary>
        private int m_usedMemorySize;
        /// <summary>
        /// Checked only in Validate; adding variables past this limit is not refused, only
        /// reported.
        /// </summary>
        public const int MaxMemorySize = 1024;

        #region Iindexing

        /// <summary>
        /// Goes through GetVariable, so a missing name and a name held by several variables both
        /// throw WrongReferenceRenderException.
        /// </summary>
        public SwiftElGlobalVariable this[string index]
        {
            get { return GetVariable(index); }
        }
        #endregion

        public int UsedMemorySize
        {
            get { return m_usedMemorySize; }
            // Raises PropertyChanged on every assignment, even when the value is the same.
            private set
            {
                m_usedMemorySize = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UsedMemorySize"));
            }
        }

        #region Protected stuff

        protected override void InsertItem(int index, SwiftElGlobalVariable item)
        {
            // Each held variable carries this handler so type and name changes reach the
            // collection; every path that drops a variable unsubscribes it again.
            item.PropertyChanged += VariableOnPropertyChanged;
            base.InsertItem(index, item);
            // An insert shifts the address of every later variable, so the whole layout is
            // rebuilt; e.g. inserting a size-2 variable at index 0 moves all the others up by 2.
            this.UsedMemorySize = this.UpdateAddresses();
        }

        protected override void SetItem(int index, SwiftElGlobalVariable item)
        {
            // The outgoing variable is unsubscribed before the base call replaces it, while it can
            // still be read at this index.
            this[index].PropertyChanged -= VariableOnPropertyChanged;
            item.PropertyChanged += VariableOnPropertyChanged;
            base.SetItem(index, item);
            this.UsedMemorySize = this.UpdateAddresses();
        }

        protected override void RemoveItem(int index)
        {
            this[index].PropertyChanged -= VariableOnPropertyChanged;
            base.RemoveItem(index);
            this.UsedMemorySize = this.UpdateAddresses();
        }

        protected override void ClearItems()
        { 
            // All handlers are removed before clearing; the layout pass afterwards runs over an
            // empty list and sets UsedMemorySize to 0.
            foreach (var item in this)
                {
                    item.PropertyChanged -= VariableOnPropertyChanged;
                }
            base.ClearItems();
            this.UsedMemorySize = this.UpdateAddresses();
        }

        #endregion

        /// <summary>
        /// Duplicate names are not rejected here; the Add call goes through InsertItem, so the new
        /// variable already has its address when it is returned.
        /// </summary>
        public SwiftElGlobalVariable Add(string name, TPackAlgorithm type)
        {
            var item = new SwiftElGlobalVariable { Name = name, VariableType = type };
            this.Add(item);
            return item;
        }

        /// <summary>
        /// Returns the existing variable when the name and type both match, throws RenderException
        /// when the name exists with another type, and adds a new variable otherwise.
        /// </summary>
        public SwiftElGlobalVariable AddOnce(string name, TPackAlgorithm type)
        {
            if (this.Contains(name))
            {
                // Contains only proves that at least one match exists; if the name occurs twice,
                // GetVariable throws instead of returning.
                var item = GetVariable(name);
                if (item.VariableType != type)
                    throw new RenderException(item, string.Format("Variable {0}:{1} already exists with another data type {2}", name, type, item.VariableType));
                return item; 
            }
            return this.Add(name, type);
        }

        /// <summary>
        /// The object initializer completes before Add, so the layout pass triggered by the insert
        /// sees the length already set.
        /// </summary>
        public SwiftElGlobalMemoryArray Add(string name, TPackAlgorithm type, byte length)
        {
            var item = new SwiftElGlobalMemoryArray { Name = name, VariableType = type, Lenth = length };
            this.Add(item);
            return item;
        }
        
        /// <summary>
        /// Single throws both for no match and for several matches; either case is rethrown as
        /// WrongReferenceRenderException with the original as the inner exception.
        /// </summary>
        public SwiftElGlobalVariable GetVariable(string name)
        {
            try
            {
                return this.Single(container => container.Name == name);
            }
            catch (Exception e)
            {
                throw new WrongReferenceRenderException(this, e.Message, e);
            }
        }

        /// <summary>
        /// Returns the index of the first exact match or -1; duplicates do not cause an error here,
        /// unlike GetVariable.
        /// </summary>
        public int IndexOf(string name)
        {
            for (int i = 0; i < Count; i++)
            {
                if (this[i].Name == name)
                    return i;
            }
            return -1;
        }

        public bool Contains(string name)
        {
            return IndexOf(name) != -1;
        }

        /// <summary>
        /// Example: sizes 4, 2 and 8 give addresses 0, 4 and 6 and a returned total of 14;
        /// UsedMemorySize changes only when a caller stores the result.
        /// </summary>
        public int UpdateAddresses()
        {
            int offset = 0;
            foreach (var el in this)
            {
                el.Address = offset;
                offset += el.GetValueSize();
            }
            return offset;
        }

        private void VariableOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // A new type can change the value size, which moves every later address, so the full
            // layout is rebuilt.
            if (e.PropertyName == "VariableType")
            { 
                this.UsedMemorySize = this.UpdateAddresses();
                return;
            }

            if (e.PropertyName != "Name") return;
            var item = (SwiftElGlobalVariable)sender;
            item.OnValidated(new ValidationPropertyInfo(e.PropertyName, ValidateItemName(item.Name)));
        }

        /// <summary>
        /// The limit is above 1 because a name that is held once counts itself; after a rename the
        /// renamed variable is part of that count.
        /// </summary>
        internal ValidationInfo ValidateItemName(string name)
        {
            if (this.Count(item => item.Name.Equals(name)) > 1)
                return new ValidationInfo(ValidationResults.Invalid, Resources.Validation_NameIsNotUnique + ": \"" + name + "\"");

            return new ValidationInfo(ValidationResults.Success, "");
        }

        /// <summary>
        /// For names used as references: no match is a wrong reference, several matches are not
        /// unique, exactly one is success.
        /// </summary>
        internal ValidationInfo ValidateReference(string name)
        {
            var count = this.Count(item => item.Name.Equals(name));

            if (count == 0)
                return new ValidationInfo(ValidationResults.Invalid, Resources.Validation_WrongObjectReference + ": \"" + name + "\"");

            if (count > 1)
                return new ValidationInfo(ValidationResults.Invalid, Resources.Validation_NameIsNotUnique + ": \"" + name + "\"");

            return new ValidationInfo(ValidationResults.Success, "");

        }

        public virtual ValidationObjectInfo Validate()
        {
            var result = new ValidationObjectInfo(this, ValidationResults.Success);

            // An oversized layout is added as a nested Invalid result rather than thrown.
            if (UsedMemorySize > MaxMemorySize)
                result.NestedValidation(new ValidationPropertyInfo("UsedMemorySize", ValidationResults.Invalid, Resources.Validation_ExceededMaxObjCount));

            foreach (var container in this)
            {
                var containerValidation = container.Validate();
                // The uniqueness result is nested under each variable's own validation, so a
                // duplicated name is reported once per holder.
                containerValidation.NestedValidation(ValidateItemName(container.Name));
                result.NestedValidation(containerValidation);
            }

            return result;
        }
    }
}
