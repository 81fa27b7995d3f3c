using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

using GALVETIX.Common.Interfaces;

namespace GALVETIX.Common.Helpers
{
    /// <summary>
    /// Builds and reads the XML of <see cref="ISerializeXml"/> objects. Each value is a child
    /// element holding its text in invariant culture; an enum is written as its number; a nested
    /// object is its own serialized element under the value's name; a list is an element under the
    /// list's name with one "Item" element per object. A null value writes no element, and reading
    /// a missing element (or from a null node) gives the fallback.
    /// </summary>
    public static class Xml_Helper
    {
        private const string C_ListItemName = "Item";

        /// <summary>
        /// Parses <paramref name="source"/>; null or blank text gives an empty document, whose
        /// FirstChild is null.
        /// </summary>
        public static XmlDocument LoadXmlDocum(string source)
        {
            XmlDocument docum = new XmlDocument();
            if (!string.IsNullOrWhiteSpace(source))
            {
                docum.LoadXml(source);
            }
            return docum;
        }

        public static string SerializeXml(XmlDocument docum)
        {
            return docum.OuterXml;
        }

        /// <summary>
        /// Writes the object's XML, its root named after its type, to the file (replaced if it
        /// exists).
        /// </summary>
        public static void SerializeXmlToFile(string fileName, ISerializeXml value)
        {
            LoadXmlDocum(value.SerializeXml(value.GetType().Name)).Save(fileName);
        }

        public static void AddValue(XmlNode parent, string name, string value)
        {
            if (value == null)
            {
                return;
            }
            addElement(parent, name).InnerText = value;
        }

        public static void AddValue(XmlNode parent, string name, bool value)
        {
            addElement(parent, name).InnerText = XmlConvert.ToString(value);
        }

        public static void AddValue(XmlNode parent, string name, int value)
        {
            addElement(parent, name).InnerText = XmlConvert.ToString(value);
        }

        public static void AddValue(XmlNode parent, string name, double value)
        {
            addElement(parent, name).InnerText = XmlConvert.ToString(value);
        }

        public static void AddValue(XmlNode parent, string name, Enum value)
        {
            addElement(parent, name).InnerText = Convert.ToInt64(value, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }

        public static void AddValue(XmlNode parent, string name, ISerializeXml value)
        {
            if (value == null)
            {
                return;
            }
            appendObject(parent, name, value);
        }

        public static void AddListOfObjects(XmlNode parent, string name, IEnumerable<ISerializeXml> items)
        {
            if (items == null)
            {
                return;
            }
            XmlElement list = addElement(parent, name);
            foreach (ISerializeXml item in items)
            {
                if (item != null)
                {
                    appendObject(list, C_ListItemName, item);
                }
            }
        }

        /// <summary>
        /// Text of the child element, or null when it is missing.
        /// </summary>
        public static string GetValueStr(XmlNode node, string name)
        {
            XmlNode child = getChild(node, name);
            return child == null ? null : child.InnerText;
        }

        public static bool? GetValueBool(XmlNode node, string name, bool? defaultValue = false)
        {
            string text = GetValueStr(node, name);
            bool value;
            if (text != null && bool.TryParse(text.Trim(), out value))
            {
                return value;
            }
            return defaultValue;
        }

        public static int? GetValueInt(XmlNode node, string name, int? defaultValue)
        {
            string text = GetValueStr(node, name);
            int value;
            if (text != null && int.TryParse(text.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
            {
                return value;
            }
            return defaultValue;
        }

        public static double? GetValueDouble(XmlNode node, string name, double? defaultValue)
        {
            string text = GetValueStr(node, name);
            if (text == null)
            {
                return defaultValue;
            }
            try
            {
                return XmlConvert.ToDouble(text.Trim());
            }
            catch (FormatException)
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// The nested object's XML, ready for its DeserializeXml, or null when it is missing.
        /// </summary>
        public static string GetXmlObject(XmlNode node, string name)
        {
            XmlNode child = getChild(node, name);
            return child == null ? null : child.OuterXml;
        }

        /// <summary>
        /// The XML of each object in the named list, in order; empty when the list is missing.
        /// </summary>
        public static List<string> GetListXmlObjects(XmlNode node, string name)
        {
            List<string> result = new List<string>();
            XmlNode list = getChild(node, name);
            if (list != null)
            {
                foreach (XmlNode item in list.ChildNodes)
                {
                    if (item.NodeType == XmlNodeType.Element)
                    {
                        result.Add(item.OuterXml);
                    }
                }
            }
            return result;
        }

        private static XmlElement addElement(XmlNode parent, string name)
        {
            XmlDocument docum = parent as XmlDocument ?? parent.OwnerDocument;
            XmlElement element = docum.CreateElement(name);
            parent.AppendChild(element);
            return element;
        }

        private static void appendObject(XmlNode parent, string name, ISerializeXml value)
        {
            XmlDocument docum = parent as XmlDocument ?? parent.OwnerDocument;
            XmlDocument objectDocum = LoadXmlDocum(value.SerializeXml(name));
            if (objectDocum.DocumentElement != null)
            {
                parent.AppendChild(docum.ImportNode(objectDocum.DocumentElement, true));
            }
        }

        private static XmlNode getChild(XmlNode node, string name)
        {
            if (node == null)
            {
                return null;
            }
            foreach (XmlNode child in node.ChildNodes)
            {
                if (child.NodeType == XmlNodeType.Element && child.Name == name)
                {
                    return child;
                }
            }
            return null;
        }
    }
}
