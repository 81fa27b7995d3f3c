/*
 * Wraps an arbitrary object as a tree node, with a parent link, a list of children and a Guid
 * identity created per instance. NameContent derives a display string from the wrapped object by
 * reflection: it looks for a public property called "Name", then falls back to the object's
 * ToString, then to its type name. Parent and Childs are separate settable fields, so setting one
 * does not update the other.
 */
using System.Windows.Controls;
using System.Windows;
using System.Collections.Generic;

namespace GALVETIX.Swift.WpfControls.ELTreeViewEditor
{
    public class NodeContent
    {
        private object m_customObject = null;
        private NodeContent m_parent = null;
        /// <summary>
        /// Each instance starts with a fresh Guid, which can later be replaced through Id.
        /// </summary>
        private System.Guid m_id = System.Guid.NewGuid();
        private List<NodeContent> m_childs = new List<NodeContent>();

        public NodeContent()
        {
        }

        public NodeContent(object customObject)
        {
            m_customObject = customObject;
        }

        public System.Guid Id
        {
            get
            {
                return m_id;
            }
            set
            {
                m_id = value;
            }
        }

        public object CustomObject
        {
            get
            {
                return m_customObject;
            }
            set
            {
                m_customObject = value;
            }
        }

        public NodeContent Parent
        {
            get
            {
                return m_parent;
            }
            set
            {
                m_parent = value;
            }
        }

        public List<NodeContent> Childs
        {
            get
            {
                return m_childs;
            }
            set
            {
                m_childs = value;
            }
        }

        public string NameContent
        {
            get
            {
                var customObject = CustomObject;
                if (customObject == null)
                {
                    return string.Empty;
                }

                string result = string.Empty;
                var customObjectType = customObject.GetType();
                // GetProperties returns public properties only, and the first one whose name is
                // exactly "Name" (case-sensitive) is used.
                var propertiesInfo = customObjectType.GetProperties();
                if (propertiesInfo != null)
                {
                    foreach (var propertyInfo in propertiesInfo)
                    {
                        if (propertyInfo.Name == "Name")
                        {
                            // A null property value becomes an empty string, which sends control
                            // to the ToString fallback below.
                            result = (propertyInfo.GetValue(customObject) ?? string.Empty).ToString();
                            break;
                        }
                    }
                }

                // For example, an object whose Name is "" falls back to ToString; if that also
                // gives null or empty, the full type name is returned, so the result is never
                // empty.
                if (string.IsNullOrEmpty(result))
                {
                    result = customObject.ToString();
                }
                if (string.IsNullOrEmpty(result))
                {
                    result = customObjectType.ToString();
                }
                return result;
            }
        }
    }
}
