using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Reflection;
using System.Windows.Controls;
using System.Windows.Data;
using GALVETIX.Swift.CPS.CommonObjects;

namespace GALVETIX.Swift.CPS.Converters
{
    /// <summary>
    /// Builds TreeViewItems from an object or a collection of objects by walking public properties
    /// through reflection, at most three levels deep.
    /// </summary>
    public class CreateTreeItemsConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            ObservableCollection<TreeViewItem> ret = new ObservableCollection<TreeViewItem>();
            List<object> objects = new List<object>();

            // if it is collection
            IEnumerable collection = value as IEnumerable;
            // A string is also IEnumerable, so it is split into chars here, and each char is then
            // dropped as a simple type.
            if (collection != null)
            {
                foreach (object obj in collection)
                {
                    objects.Add(obj);// colect all objects
                }
            }
            else if (value != null)
            {
                // convert object to collection
                objects.Add(value);
            }

            List<NodeContent> nodes = new List<NodeContent>();
            foreach (object obj in objects)
            {
                // Top-level items start at level 0; null or simple items give no node.
                NodeContent content = prepareNodeItem(obj, null, 0);
                if (content != null)
                    nodes.Add(content);
            }

            // Nodes are built completely before any TreeViewItem is created, so every item gets a
            // whole subtree.
            foreach (NodeContent node in nodes)
            {
                TreeViewItem item = convertNodeToTreeItem(node);
                if (item != null)
                    ret.Add(item);
            }

            return ret;
        }

        /// <summary>
        /// prepare node in 3 levels depth
        /// </summary>
        /// <param name="value"></param>
        /// <param name="parent"></param>
        /// <returns></returns>
        private static NodeContent prepareNodeItem(object value, NodeContent parent, int stackLevel)
        {
            // Node builder. Each nested call raises stackLevel, and nothing below level 3 is
            // produced, which also stops cycles in the object graph.
            if (value == null)
                return null;

            // no more levels
            int deepLvl = stackLevel + 1;
            if (deepLvl > 3)
                return null;

            // switch object to node object
            object obj = value;
            NodeContent childNodeContent = value as NodeContent;
            // An existing NodeContent is unwrapped so the new node wraps the object it carries,
            // not the wrapper.
            if (childNodeContent != null)
                obj = childNodeContent.CustomObject;

            // if value is not object or not collection of object
            // return - we do not need this type as node, beacuse there is no connected object
            if (isSimpleType(obj) || isSimpleCollection(obj))
                return null;

            // create node
            NodeContent ret = new NodeContent(obj);
            ret.Parent = parent;

            // find childs
            PropertyInfo[] pis = obj.GetType().GetProperties();

            if (pis != null)
            {
                foreach (PropertyInfo pi in pis)
                {
                    object val = null;
                    // Properties whose getter throws, or that need index arguments, are skipped
                    // instead of failing the whole tree.
                    try
                    {
                        val = pi.GetValue(obj, null);
                    }
                    catch { }

                    if (val != null)
                    {
                        // prepare child node
                        NodeContent child = prepareNodeItem(val, ret, deepLvl);
                        if (child != null)
                            ret.Childs.Add(child);
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Header comes from NameContent and Tag holds the node, so a selection handler can reach
        /// the underlying object.
        /// </summary>
        static TreeViewItem convertNodeToTreeItem(NodeContent node)
        {
            if (node == null)
                return null;

            TreeViewItem ret = new TreeViewItem();
            // set content
            ret.Header = node.NameContent;

            // set object
            ret.Tag = node;

            // convert node by type to tree item style
            // and add childrens
            ObservableCollection<TreeViewItem> childTreeItems = new ObservableCollection<TreeViewItem>();
            if (node.Childs != null)
            {
                foreach (NodeContent child in node.Childs)
                {
                    TreeViewItem treeItem = convertNodeToTreeItem(child);
                    if (treeItem != null)
                        childTreeItems.Add(treeItem);
                }
            }

            // ItemsSource is only set when there are children, so leaves show no expander.
            if (childTreeItems.Count > 0)
                ret.ItemsSource = childTreeItems;

            return ret;
        }

        private static bool isSimpleType(object val)
        {
            if (val == null)
                return true;
            if (val is string)
                return true;
            if (val is byte)
                return true;
            if (val is IntPtr)
                return true;
            if (val is UIntPtr)
                return true;
            if (val is DateTime)
                return true;
            if (val is TimeSpan)
                return true;
            if (val is double)
                return true;
            if (val is float)
                return true;
            if (val is bool)
                return true;
            if (val is char)
                return true;
            // Catches any boxed whole-number type, and also enums, because an enum unboxes to its
            // underlying type.
            if (isInteger(val))
                return true;

            return false;
        }

        /// <summary>
        /// Check if object is intereger type
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        private static bool isInteger(Object val)
        {
            // The type code covers every whole-number type from sbyte to ulong, and an enum
            // reports the code of its underlying type. The try/catch keeps failed casts out of
            // the result.
            bool ret = false;

            // try any integer type code
            try
            {
                TypeCode code = Type.GetTypeCode(val.GetType());
                ret = code >= TypeCode.SByte && code <= TypeCode.UInt64;
            }
            catch { }

            // if it is not possible, try unsigned integer
            if (!ret)
            {
                try
                {
                    ulong v = (ulong)val;
                    ret = true;
                }
                catch { }
            }

            // return result
            return ret;
        }

        /// <summary>
        /// A collection is judged by its first element only; a mixed collection whose first item is
        /// a scalar is dropped whole.
        /// </summary>
        private static bool isSimpleCollection(Object val)
        {
            if (val == null)
                return false;

            // find out if object is collection
            IEnumerable collection = val as IEnumerable;
            if (collection == null)
                return false;

            // find out 1st object
            foreach (Object obj in collection)
            {
                return isSimpleType(obj);
            }

            // empty collection - decide by its element type
            if (val is IEnumerable<string>)
                return true;
            if (val is IEnumerable<byte>)
                return true;
            if (val is IEnumerable<IntPtr>)
                return true;
            if (val is IEnumerable<UIntPtr>)
                return true;
            if (val is IEnumerable<DateTime>)
                return true;
            if (val is IEnumerable<TimeSpan>)
                return true;
            if (val is IEnumerable<double>)
                return true;
            if (val is IEnumerable<float>)
                return true;
            if (val is IEnumerable<bool>)
                return true;
            if (val is IEnumerable<char>)
                return true;
            if (val is IEnumerable<short>)
                return true;
            if (val is IEnumerable<int>)
                return true;
            if (val is IEnumerable<long>)
                return true;
            if (val is IEnumerable<ushort>)
                return true;
            if (val is IEnumerable<uint>)
                return true;
            if (val is IEnumerable<ulong>)
                return true;

            return false;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException(this.GetType().ToString() + " : The method 'ConvertBack' is not implemented.");
        }
    }
}
