using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Objects.CustomDataStructures;
using GALVETIX.Swift.EL.Objects.EventArgs;
using GALVETIX.Swift.EL.Objects.Validation;
using GALVETIX.Swift.EL.Render;

namespace GALVETIX.Swift.EL.Objects.ElContainers
{
    /// <summary>
    /// Base of the named elements that a configuration's collections hold (handlers, regions,
    /// tasks). Offset is where Render last wrote the element in the message body.
    /// </summary>
    [XmlInclude(typeof(SwiftElHandler))]
    [XmlInclude(typeof(SwiftElRegion))]
    [XmlInclude(typeof(SwiftElMultiTask))]
    [XmlInclude(typeof(SwiftMultiTaskStep))]
    [XmlInclude(typeof(Extentions.UserDataManagement.SwiftElGlobalVariable))]
    public abstract class SwiftElContainer : IElParent, IElChild, ISwiftElValidable, ISwiftElReferencedObject
    {
        private string m_name;
        private IElParent m_parent;

        public event SwiftElContainerChangedEventHandler SwiftElContainerChanged;

        public event SwiftElItemChangedEventHandler SwiftElItemChanged;

        public event SwiftElValidationEventHandler Validated;

        [XmlAttribute]
        public string Name
        {
            get { return m_name; }
            // Every assignment, even of the same value, raises SwiftElContainerChanged and then
            // Validated with the name check.
            set
            {
                m_name = value;
                OnSwiftElContainerChanged(new SwiftElContainerChangedEventArgs(this, "Name"));
                OnValidated(ValidatePropName());
            }
        }

        /// <summary>
        /// True when the name is shown to the user and must be valid and unique.
        /// </summary>
        [XmlIgnore]
        public virtual bool IsNamedObject => false;

        [XmlIgnore]
        public int Offset { get; protected set; }

        public IElParent GetParent() => m_parent;

        /// <summary>
        /// The parent decides which collection the unique-name check searches.
        /// </summary>
        public virtual void SetParent(IElParent parent)
        {
            m_parent = parent;
        }

        protected internal virtual void OnSwiftElContainerChanged(SwiftElContainerChangedEventArgs e)
        {
            SwiftElContainerChanged?.Invoke(this, e);
        }

        protected internal virtual void OnSwiftElItemChanged(SwiftElItemChangedEventArgs e)
        {
            SwiftElItemChanged?.Invoke(this, e);
        }

        protected internal virtual void OnValidated(ValidationInfo validationInfo)
        {
            Validated?.Invoke(this, new SwiftElValidationEventArgs(validationInfo));
        }

        /// <summary>
        /// An unnamed object passes; a named one needs a valid name that no sibling has.
        /// </summary>
        protected ValidationPropertyInfo ValidatePropName()
        {
            if (!IsNamedObject)
                return new ValidationPropertyInfo("Name", ValidationResults.Success);

            var res = Name.ValidateNameId();
            if (!res.IsValidly)
                return new ValidationPropertyInfo("Name", res);

            return ValidateUniqueName();
        }

        /// <summary>
        /// The name is judged by the parent collection's Contains result. With no such parent it
        /// passes.
        /// </summary>
        protected virtual ValidationPropertyInfo ValidateUniqueName()
        {
            if (GetParent() is ISwiftElObservableCollection<SwiftElContainer> collection)
                return new ValidationPropertyInfo("Name", collection.Contains(Name));

            return new ValidationPropertyInfo("Name", ValidationResults.Success);
        }

        public virtual ValidationObjectInfo Validate()
        {
            return new ValidationObjectInfo(this, ValidationResults.NotValidated);
        }

        /// <summary>
        /// Records the body position; subclasses write their content after calling this.
        /// </summary>
        public virtual void Render(Stream stream)
        {
            // Through ToMemBlock the stream is new, so Offset is 0 there.
            Offset = (int)stream.Position;
        }

        /// <summary>
        /// memoffset is the page where this block starts, and it advances by the block's page
        /// count, e.g. a 3-page block at 10 leaves 13.
        /// </summary>
        public virtual MemBlock ToMemBlock(ref int memoffset)
        {
            using (var ms = new MemoryStream())
            {
                Render(ms);
                var mb = new MemBlock(ms.ToArray(), memoffset);
                memoffset += mb.PageCount();
                return mb;
            }
        }

        /// <summary>
        /// A null block from an override of ToMemBlock adds nothing.
        /// </summary>
        public virtual void ToMemBlocks(List<MemBlock> blocks, ref int memoffset)
        {
            var mb = ToMemBlock(ref memoffset);
            if (mb != null)
                blocks.Add(mb);
        }

        /// <summary>
        /// Unnamed items show their type name.
        /// </summary>
        public override string ToString() => string.IsNullOrEmpty(Name) ? GetType().Name : Name;
    }
}
