/*
 * Holds the configuration's modules, identified by StrongName, attaching each inserted or
 * replacing module to the owning configuration and nulling Configuration on modules that are
 * removed or cleared. Before an insert, a named module with a blank name gets a generated "Module
 * N" name, and any StrongName clash throws DuplicateObjectRenderException. Validate and Render
 * pass the configuration to each module in collection order.
 */
using System.Collections.ObjectModel;
using System.Linq;
using GALVETIX.Swift.EL.Annotations;
using GALVETIX.Swift.EL.Modules;
using GALVETIX.Swift.EL.Objects.Exceptions.RenderExceptions;
using GALVETIX.Swift.EL.Objects.Validation;
using GALVETIX.Swift.EL.Properties;

namespace GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections
{
    public class SwiftElModulesCollection : ObservableCollection<SwiftElConfigurationModule>
    {
        public SwiftElModulesCollection(SwiftElConfiguration configuration)
        {
            Configuration = configuration;
        }

        /// <summary>
        /// Set once in the constructor and handed to every module that enters the collection.
        /// </summary>
        internal SwiftElConfiguration Configuration { get; }

        /// <summary>
        /// Linear search returning the first module with that StrongName; no match throws
        /// WrongReferenceRenderException.
        /// </summary>
        public SwiftElConfigurationModule this[string strongName]
        {
            get
            {
                foreach (var module in this)
                {
                    if (module.StrongName == strongName)
                        return module;
                }
                throw new WrongReferenceRenderException(this, "Module \"" + strongName + "\" not found.");
            }
        }

        protected override void SetItem(int index, SwiftElConfigurationModule item)
        {
            // Configuration is assigned before the name check, so a module rejected by
            // CheckItemName still holds this configuration.
            item.Configuration = Configuration;
            // A replacement with the same StrongName skips the check, since the module still at
            // this index would otherwise count as a clash.
            if (this[index].StrongName != item.StrongName)
                CheckItemName(item);
            base.SetItem(index, item);
        }

        private void CheckItemName(SwiftElConfigurationModule item)
        {
            var namedModule = item as SwiftElNamedConfigurationModule;
            
            if (namedModule != null)
            {
                if (string.IsNullOrEmpty(namedModule.Name) || string.IsNullOrWhiteSpace(namedModule.Name))
                {
                    // The counter starts at the current Count; with three modules it tries "Module
                    // 3", then "Module 4", and so on, re-checking item.StrongName after each
                    // rename until no held module has it.
                    var itemsCount = Count;
                    do
                    {
                        namedModule.Name = $"Module {itemsCount++}";
                    } while (Contains(item.StrongName));
                }
            }

            // Runs for every module, so an unnamed module or a named one given an explicit
            // clashing name throws here.
            if (Contains(item.StrongName))
                throw new DuplicateObjectRenderException(this, item.ToString());
        }

        protected override void InsertItem(int index, SwiftElConfigurationModule item)
        {
            item.Configuration = Configuration;
            CheckItemName(item);

            base.InsertItem(index, item);

        }

        protected override void RemoveItem(int index)
        {
            this[index].Configuration = null;
            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            foreach (var item in this)
            {
                item.Configuration = null;
            }
            base.ClearItems();
        }

        public bool Contains(string strongName)
        {
            foreach (var module in this)
            {
                if (module.StrongName == strongName)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Null gives false; named modules give true regardless of their name, though InsertItem
        /// can still throw if an explicit name clashes.
        /// </summary>
        public bool AllowToAdd([CanBeNull]SwiftElConfigurationModule module)
        {
            if (module == null)
                return false;
            if (module is SwiftElNamedConfigurationModule)
                return true;
            return !Contains(module.StrongName);
        }

        /// <summary>
        /// A missing name is Invalid, while several matches are reported as InternalError rather
        /// than Invalid.
        /// </summary>
        public ValidationInfo ValidateItem(string strongName)
        {
            if (!Contains(strongName))
                return new ValidationInfo(ValidationResults.Invalid,
                    Resources.Validation_WrongObjectReference + ": \"" + strongName + "\"");

            if (this.Count(m => m.StrongName == strongName) > 1)
                return new ValidationInfo(ValidationResults.InternalError,
                    Resources.Validation_NameIsNotUnique + ": \"" + strongName + "\"");

            return new ValidationInfo(ValidationResults.Success, "");
        }

        public ValidationObjectInfo Validate(SwiftElConfiguration configuration)
        {
            var result = new ValidationObjectInfo(this, ValidationResults.Success);

            foreach (var module in this)
            {
                result.NestedValidation(module.Validate(configuration));
            }

            return result;
        }

        /// <summary>
        /// Calls IncludeInternal on each module in collection order with the given configuration.
        /// </summary>
        public void Render(SwiftElConfiguration cfg)
        {
            foreach (var module in this)
            {
                module.IncludeInternal(cfg);
            }

        }

    }
}
