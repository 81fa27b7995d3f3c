/*
 * Stores polygonal regions whose names must be non-blank and unique when they are inserted or
 * replaced, and points each accepted region's MasterCollection at this collection. A Name-change
 * handler on every held region re-checks uniqueness after renames, which bypass the insert checks,
 * and reports the result to that region. Name lookups use Single and turn both a missing name and
 * a duplicated name into WrongReferenceRenderException. Validate combines each region's own
 * validation with its name check.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using GALVETIX.Swift.EL.Objects.Exceptions.RenderExceptions;
using GALVETIX.Swift.EL.Objects.ElContainers;
using GALVETIX.Swift.EL.Objects.Geo;
using GALVETIX.Swift.EL.Objects.Validation;
using GALVETIX.Swift.EL.Properties;

namespace GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections
{
    /// <summary>
    /// The class is representing collection of polygonal Regions with validation of 
    /// internal reference and name logic integrity. 
    /// </summary>
    public class SwiftElPolygonalRegionsCollection : ObservableCollection<SwiftElPolygonalRegion>
    {
        #region  Indexers

        /// <summary>
        /// Access to the collection by region name.
        /// </summary>
        /// <param name="strongName">String name of an item for the collection to get</param>
        /// <returns>Polygonal region with the given name</returns>
        public SwiftElPolygonalRegion this[string strongName]
        {
            get { return GetRegion(strongName); }
        }

        #endregion

        #region Protected Stuff

        /// <summary>
        /// Rejects a blank or whitespace name and any name already in the collection; the replaced
        /// slot's own name is not counted, so putting back an item with the same name is allowed.
        /// </summary>
        protected override void SetItem(int index, SwiftElPolygonalRegion item)
        {
            if (string.IsNullOrEmpty(item.Name) || string.IsNullOrWhiteSpace(item.Name))
                throw new InvalidOperationException("Region 'name' can not be empty.");

            // Example: with regions "A" and "B", SetItem(0, region named "A") passes because index
            // 0 is skipped, while SetItem(0, region named "B") throws.
            if (this.Where((m, i) => i != index).Count(m => m.Name.Equals(item.Name)) > 0)
                throw new DuplicateObjectRenderException(this, item.Name);

            // The handler moves from the outgoing region to the incoming one only after both
            // checks pass, so a rejected replacement leaves subscriptions unchanged.
            this[index].PropertyChanged -= ItemOnPropertyChanged;
            item.PropertyChanged += ItemOnPropertyChanged;

            // MasterCollection is set before the base call, so the region already points here when
            // change notifications go out.
            item.MasterCollection = this;
            base.SetItem(index, item);
        }

        protected override void InsertItem(int index, SwiftElPolygonalRegion item)
        {
            if (string.IsNullOrEmpty(item.Name) || string.IsNullOrWhiteSpace(item.Name))
                throw new InvalidOperationException("Region 'name' can not be empty.");

            // Both checks run before subscribing, so a rejected region gets no handler and keeps
            // its previous MasterCollection.
            if (this.Count(m => m.Name.Equals(item.Name)) > 0)
                throw new DuplicateObjectRenderException(this, item.Name);

            item.PropertyChanged += ItemOnPropertyChanged;

            item.MasterCollection = this;
            base.InsertItem(index, item);
        }

        protected override void RemoveItem(int index)
        {
            // The region is unsubscribed while it can still be read at this index; later renames
            // of it no longer trigger checks here.
            this[index].PropertyChanged -= ItemOnPropertyChanged;
            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            // Handlers are detached from every region before the base clear empties the list.
            foreach (var item in this)
            {
                item.PropertyChanged -= ItemOnPropertyChanged;
            }
            base.ClearItems();
        }

        #endregion

        #region Public API

        /// <summary>
        /// Adds range of regions into a collection.
        /// </summary>
        /// <param name="enumerable">Enumerable collection of polygonal regions</param>
        public void AddRange(System.Collections.Generic.IEnumerable<SwiftElPolygonalRegion> enumerable)
        {
            // Each item goes through InsertItem, so the first blank or duplicate name throws and
            // stops the loop; items added before it stay in the collection.
            foreach (var item in enumerable)
            {
                this.Add(item);
            }
        }

        /// <summary>
        /// Exact comparison returning the first matching index, or -1 when no region has that name.
        /// </summary>
        internal int IndexOf(string regionName)
        {
            for (int i = 0; i < Count; i++)
            {
                if (this[i].Name == regionName)
                    return i;
            }
            return -1;
        }

        public bool Contains(string name)
        {
            return IndexOf(name) != -1;
        }

        #endregion

        #region Public Stuff

        /// <summary>
        /// Gets a polygonal Region by its name 
        /// </summary>
        public SwiftElPolygonalRegion GetRegion(string regionName)
        {
            try
            {
                // Single throws for no match and for several; both cases are rethrown as
                // WrongReferenceRenderException keeping the original as inner exception.
                return this.Single(r => r.Name == regionName);
            }
            catch (Exception e)
            {
                throw new WrongReferenceRenderException(this, e.Message, e);
            }
        }

        #endregion

        #region Name Validation region

        private void ItemOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only renames are acted on; a rename can create a duplicate the insert checks never
            // saw, and this reports it to the renamed region.
            if (e.PropertyName == "Name")
            {
                var item = (SwiftElPolygonalRegion) sender;
                item.OnValidated(new ValidationPropertyInfo(e.PropertyName, ValidateItemName(item.Name)));
            }
        }

        internal ValidationInfo ValidateItemName(string name)
        {
            // The limit is above 1 because the region being checked is itself in the collection.
            if (this.Count(item => item.Name.Equals(name)) > 1)
                return new ValidationInfo(ValidationResults.Invalid, Resources.Validation_NameIsNotUnique + ": \"" + name + "\"");

            return new ValidationInfo(ValidationResults.Success, "");
        }

        /// <summary>
        /// For names referenced by other objects: no match is a wrong reference, several matches
        /// are not unique, exactly one is success.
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

        #endregion
        public ValidationObjectInfo Validate()
        {
            var result = new ValidationObjectInfo(this, ValidationResults.Success);

            foreach (var region in this)
            {
                var regionValidation = region.Validate();
                // The name result is nested under each region's own validation, so every holder of
                // a duplicated name reports it.
                regionValidation.NestedValidation(ValidateItemName(region.Name));
                result.NestedValidation(regionValidation);
            }

            return result;
        }
    }
}
