/*
 * Holds the event modules of one configuration as an observable list keyed by StrongName, where no
 * two slots share a StrongName. A module placed into the list gets a generated name if its own is
 * blank and is linked to the owning configuration. Removing or clearing sets that link back to
 * null. Lookup, existence checks, naming, XML-based cloning, validation and rendering walk the
 * list in order, and validation and rendering visit only modules whose IsEnabled is true.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Modules;
using GALVETIX.Swift.EL.Objects.Exceptions.RenderExceptions;
using GALVETIX.Swift.EL.Objects.Validation;
using GALVETIX.Swift.EL.Properties;

namespace GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections
{
    public class SwiftElEventsCollection : ObservableCollection<SwiftElEventModule>
    {
        /// <summary>
        /// The configuration given here is handed to every module inserted later; it is not checked
        /// for null.
        /// </summary>
        public SwiftElEventsCollection(SwiftElConfiguration configuration)
        {
            Configuration = configuration;
        }

        internal SwiftElConfiguration Configuration { get; private set; } 

        /// <summary>
        /// Single throws InvalidOperationException when no module, or more than one, has this
        /// StrongName; Contains(string) tests this without throwing.
        /// </summary>
        public SwiftElEventModule this[string strongName]
        {
            get { return this.Single(module => module.StrongName.Equals(strongName)); }
        }

        protected override void SetItem(int index, SwiftElEventModule item)
        {
            // The blank name is replaced before the duplicate check, so the generated name takes
            // the current contents into account.
            if (string.IsNullOrEmpty(item.Name) || string.IsNullOrWhiteSpace(item.Name))
            {
                item.Name = CreateUniqueName(item);
            }
            // Adding a module whose StrongName is already present in another slot throws
            // DuplicateObjectRenderException.
            if (this.Where((m, i) => i != index).Count(m => m.StrongName.Equals(item.StrongName)) > 0)
            {
                throw new DuplicateObjectRenderException(this, item.StrongName);
            }
            // This runs only after the checks pass, so a rejected module keeps its previous
            // Configuration.
            item.Configuration = Configuration;
            base.SetItem(index, item);
        }

        protected override void InsertItem(int index, SwiftElEventModule item)
        {
            if (string.IsNullOrEmpty(item.Name) || string.IsNullOrWhiteSpace(item.Name))
            {
                item.Name = CreateUniqueName(item);
            }
            // Unlike SetItem, every existing slot counts here, because no slot is being replaced.
            if (this.Count(m => m.StrongName.Equals(item.StrongName)) > 0)
            {
                throw new DuplicateObjectRenderException(this, item.StrongName);
            }
            item.Configuration = Configuration;
            base.InsertItem(index, item);
        }

        protected override void RemoveItem(int index)
        {
            this[index].Configuration = null;
            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            foreach (SwiftElEventModule item in this)
            {
                item.Configuration = null;
            }
            base.ClearItems();
        }

        /// <summary>
        /// No match gives Invalid, two or more give InternalError, and exactly one gives Success
        /// with an empty message.
        /// </summary>
        public ValidationInfo Contains(string strongName)
        {
            int cntr = this.Count(item => item.StrongName.Equals(strongName));
            if (cntr == 0)
            {
                return new ValidationInfo(ValidationResults.Invalid,
                    string.Format("{0}: \"{1}\"",
                        Resources.Validation_WrongObjectReference, strongName));
            }
            if (cntr > 1)
            {
                return new ValidationInfo(ValidationResults.InternalError,
                    string.Format("{0}: \"{1}\"",
                        Resources.Validation_NameIsNotUnique, strongName));
            }
            return new ValidationInfo(ValidationResults.Success, "");
        }

        /// <summary>
        /// The base name is the resource string keyed by the module's runtime class name, or an
        /// empty string when there is none.
        /// </summary>
        public string CreateUniqueName(SwiftElEventModule module)
        {
            var moduleclassname = module.GetType().Name;
            var locstr = Resources.ResourceManager.GetString(moduleclassname);
            if (locstr == null)
            {
                locstr = string.Empty;
            }
            return CreateUniqueName(locstr);
        }

        /// <summary>
        /// Appends an increasing number until no module has that Name: with "Event" and "Event 2"
        /// present, init "Event" tries "Event 2", then "Event 3", and returns "Event 3".
        /// </summary>
        public string CreateUniqueName(string init)
        {
            var name = init;
            var cntr = 2;
            while (this.Count(m => m.Name.Equals(name)) > 0)
            {
                name = string.Format("{0} {1}", init, cntr);
                cntr++;
            }
            return name;
        }

        /// <summary>
        /// Deep-copies a module through an in-memory XML round trip and names the copy "&lt;source
        /// name&gt; - Copy", numbered if that name is taken. The copy is not added here, and any
        /// failure is traced and returns null.
        /// </summary>
        public SwiftElEventModule Clone(SwiftElEventModule source)
        {
            try
            {
                var xmlSerializer = new XmlSerializer(typeof(SwiftElEventModule));

                using (var ms = new MemoryStream())
                {
                    xmlSerializer.Serialize(ms, source);
                    ms.Position = 0;
                    var target = (SwiftElEventModule)xmlSerializer.Deserialize(ms);
                    target.Name = CreateUniqueName(string.Format("{0} - Copy", source.Name));
                    return target;
                }
            }
            catch (Exception ex)
            {
                Trace.TraceError(ex.ToString());
            }
            return null;
        }

        /// <summary>
        /// Выполняет валидацию коллекции SwiftEL-Events
        /// </summary>
        public ValidationObjectInfo Validate(SwiftElConfiguration configuration)
        {
            var globalResult = new ValidationObjectInfo(this, ValidationResults.Success, null);
            foreach (var elementsContainer in this)
            {
                if (elementsContainer.IsEnabled)
                {
                    globalResult.NestedValidation(elementsContainer.Validate(configuration));
                }
            }

            return globalResult;
        }
        
        public void Render(SwiftElConfiguration cfg)
        {
            foreach (var m in this)
            {
                if (m.IsEnabled)
                {
                    // Disabled modules are skipped, and enabled ones are included in list order.
                    m.IncludeInternal(cfg);
                }
            }
        }
    }
}
