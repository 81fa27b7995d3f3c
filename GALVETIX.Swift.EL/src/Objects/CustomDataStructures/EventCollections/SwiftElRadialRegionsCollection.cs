/*
 * Stores circle regions whose names must be non-blank and unique when they are inserted or
 * replaced, and points each accepted region's MasterCollection at this collection. A handler on
 * every held region catches Name changes, which the insert checks never see, and sends the region
 * a uniqueness result. Name lookups use Single, so a missing name and a duplicated name both
 * become WrongReferenceRenderException. Validate merges each region's own checks with its name
 * check.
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
    /// The class is representing collection of a circle Regions with validation of 
    /// internal reference and name logic integrity. 
    /// </summary>
    public class SwiftElRadialRegionsCollection : ObservableCollection<SwiftElRadialRegion>
    {
        #region  Indexers

        /// <summary>
        /// Access to the collection by region name.
        /// </summary>
        /// <param name="strongName">String name of an item for the collection to get</param>
        /// <returns>Circle region with the given name</returns>
        public SwiftElRadialRegion this[string strongName]
        {
            get { return GetRegion(strongName); }
        }

        #endregion

        #region Protected Stuff

        /// <summary>
        /// Same rules as polygonal regions: blank names and any existing name are rejected,
        /// except the name held by the slot being replaced.
        /// </summary>
        protected override void SetItem(int index, SwiftElRadialRegion item)
        {
            if (string.IsNullOrEmpty(item.Name) || string.IsNullOrWhiteSpace(item.Name))
                throw new InvalidOperationException("Region 'name' can not be empty.");

            // Example: with "North" at 0 and "South" at 1, SetItem(1, region named "South") passes
            // since index 1 is skipped, but SetItem(1, region named "North") throws.
            if (this.Where((m, i) => i != index).Count(m => m.Name.Equals(item.Name)) > 0)
                throw new DuplicateObjectRenderException(this, item.Name);

            // Subscriptions move from the old region to the new one only after both checks pass,
            // so a rejected replacement changes nothing.
            this[index].PropertyChanged -= ItemOnPropertyChanged;
            item.PropertyChanged += ItemOnPropertyChanged;

            // Set before the base call so the region already refers to this collection when the
            // replace notification is raised.
            item.MasterCollection = this;
            base.SetItem(index, item);
        }

        protected override void InsertItem(int index, SwiftElRadialRegion item)
        {
            if (string.IsNullOrEmpty(item.Name) || string.IsNullOrWhiteSpace(item.Name))
                throw new InvalidOperationException("Region 'name' can not be empty.");

            // Runs before subscribing, so a rejected region is left without a handler and with its
            // previous MasterCollection.
            if (this.Count(m => m.Name.Equals(item.Name)) > 0)
                throw new DuplicateObjectRenderException(this, item.Name);

            item.PropertyChanged += ItemOnPropertyChanged;

            item.MasterCollection = this;
            base.InsertItem(index, item);
        }

        protected override void RemoveItem(int index)
        {
            // Unsubscribed while still reachable at this index, so later renames of the removed
            // region are no longer checked here.
            this[index].PropertyChanged -= ItemOnPropertyChanged;
            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            // Every region is unsubscribed before the base clear drops them all.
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
        /// <param name="enumerable">Enumerable collection of circle regions</param>
        public void AddRange(System.Collections.Generic.IEnumerable<SwiftElRadialRegion> enumerable)
        {
            // Items pass through InsertItem one at a time; the first invalid or duplicate name
            // throws, and regions added before it remain.
            foreach (var item in enumerable)
            {
                this.Add(item);
            }
        }

        /// <summary>
        /// Exact comparison returning the first matching index, or -1 if no region carries the
        /// name.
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
        /// Gets a circle Region by its name 
        /// </summary>
        public SwiftElRadialRegion GetRegion(string regionName)
        {
            try
            {
                // Single fails for zero and for several matches; both are wrapped in
                // WrongReferenceRenderException with the original exception kept inside.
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
            // Other property changes are ignored; after a rename the region receives a
            // ValidationPropertyInfo carrying the uniqueness result.
            if (e.PropertyName == "Name")
            {
                var item = (SwiftElRadialRegion) sender;
                item.OnValidated(new ValidationPropertyInfo(e.PropertyName, ValidateItemName(item.Name)));
            }
        }

        internal ValidationInfo ValidateItemName(string name)
        {
            // A count of 1 is the region itself, so only a second holder of the name makes it
            // Invalid.
            if (this.Count(item => item.Name.Equals(name)) > 1)
                return new ValidationInfo(ValidationResults.Invalid, Resources.Validation_NameIsNotUnique + ": \"" + name + "\"");

            return new ValidationInfo(ValidationResults.Success, "");
        }

        /// <summary>
        /// For names used as references: zero matches is a wrong reference, more than one is not
        /// unique, exactly one succeeds.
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

        /// <summary>
        /// Virtual, so a derived collection can add its own checks; each region's name result is
        /// nested under that region's own validation.
        /// </summary>
        public virtual ValidationObjectInfo Validate()
        {
            var result = new ValidationObjectInfo(this, ValidationResults.Success);

            foreach (var region in this)
            {
                var regionValidation = region.Validate();
                regionValidation.NestedValidation(ValidateItemName(region.Name));
                result.NestedValidation(regionValidation);
            }

            return result;
        }

    }
}
