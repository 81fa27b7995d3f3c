/*
 * Tree node that wraps an arbitrary object and links to a parent and a list of children. Parent
 * and Childs are plain fields, so callers must keep both sides of a link consistent themselves.
 * NameContent derives a display name from the wrapped object by reflection.
 */
namespace GALVETIX.Swift.CPS.CommonObjects
{
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;

    public class NodeContent
    {
        #region private fields

        /// <summary>
        /// Each new node gets a fresh Guid, but the setter lets callers replace it, so uniqueness
        /// is not enforced.
        /// </summary>
        private Guid m_id = Guid.NewGuid();

        private object m_customObject;

        private NodeContent m_parent;

        private List<NodeContent> m_childs = new List<NodeContent>();
        
        #endregion private fields

        #region .ctor

        public NodeContent()
        {
        }

        public NodeContent(object customObject)
        {
            m_customObject = customObject;
        }
        
        #endregion .ctor
        
        #region Properties

        public Guid Id
        {
            get { return m_id; }
            set { m_id = value; }
        }

        /// <summary>
        /// Returns or sets  custom object
        /// </summary>
        public object CustomObject
        {
            get { return m_customObject; }
            set { m_customObject = value; }
        }

        /// <summary>
        /// Returns or sets  parent node
        /// </summary>
        public NodeContent Parent
        {
            get { return m_parent; }
            // Assigning a parent does not add this node to that parent's Childs list.
            set { m_parent = value; }
        }

        /// <summary>
        /// Returns or sets  child nodes
        /// </summary>
        public List<NodeContent> Childs
        {
            get { return m_childs; }
            // The setter replaces the whole list, and null is accepted.
            set { m_childs = value; }
        }

        /// <summary>
        /// Returns name of content
        /// </summary>
        public string NameContent
        {
            // Picks the value of a public property named exactly "Name" (case-sensitive), then
            // falls back to ToString and then to the type name. For example, an object whose Name
            // is null and whose ToString returns empty yields its type name.
            get
            {
                var customObj = this.CustomObject;
                if (customObj == null)
                {  return String.Empty; }

                var nameStr = String.Empty;

                var objType = customObj.GetType();
                var properties = objType.GetProperties();

                if (properties != null)
                {
                    foreach (var property in properties)
                    {
                        if (property.Name == "Name")
                        {
                            // A null Name value becomes empty here, so the ToString fallback below
                            // applies.
                            nameStr = (property.GetValue(customObj) ?? String.Empty).ToString();
                            // Only the first property named "Name" is used.
                            break;
                        }
                    }
                }

                if (String.IsNullOrEmpty(nameStr))
                { nameStr = customObj.ToString(); }
                if (String.IsNullOrEmpty(nameStr))
                { nameStr = objType.ToString(); }

                return nameStr;
            }
        }

      
      

        #endregion Properties

      

    }

}
