/*
 * Deserializes SwiftElConfiguration documents and collects problems instead of failing on them.
 * Handlers for the unknown attribute, element, node and unreferenced object events format each
 * problem with its line and position. Each problem is added to Errors and written to the trace as
 * an error. Callers read Errors after deserializing to see what was skipped.
 */
namespace GALVETIX.Swift.EL.Objects
{
	using System;
	using System.Collections.Generic;
	using System.Xml;
	using System.Xml.Serialization;
    using ElContainers;

	internal class SwiftElXmlSerializer : XmlSerializer
    {
        /// <summary>
        /// Grows across every use of this instance, and nothing here clears it.
        /// </summary>
        internal List<string> Errors { get; } = new List<string>();

		/// <summary>
		/// Initializes a new instance of the SwiftELv4 XML Serializer
		/// for the given document type
		/// </summary>
		internal SwiftElXmlSerializer() : base(typeof(SwiftElConfiguration))
		{
			UnknownAttribute += XmlsOnUnknownAttribute;
			UnknownElement += XmlsOnUnknownElement;
			UnknownNode += XmlsOnUnknownNode;
			UnreferencedObject += XmlsOnUnreferencedObject;
		}

		private void XmlsOnUnreferencedObject(object sender, UnreferencedObjectEventArgs e)
		{
			// This event carries no line or position, so both are written as question marks.
			var error = string.Format("?:? UnreferencedObject {0}=\"{1}\"", e.UnreferencedId, e.UnreferencedObject);
			Errors.Add(error);
			System.Diagnostics.Trace.TraceError(error);
		}

		private void XmlsOnUnknownNode(object sender, XmlNodeEventArgs e)
		{
			if (e.NodeType != XmlNodeType.Attribute) // Admit unknown attributes for backward compatibility
			{
				var error = string.Format("{0}:{1} UnknownNode {2}=\"{3}\": {4} {5}, {6}", e.LineNumber, e.LinePosition, e.Name, e.Text, e.NodeType, e.Text, e.ObjectBeingDeserialized);
				Errors.Add(error);
				System.Diagnostics.Trace.TraceError(error);
			}
		}

		private void XmlsOnUnknownElement(object sender, XmlElementEventArgs e)
		{
			var error = string.Format("{0}:{1} UnknownElement {2}=\"{3}\"", e.LineNumber, e.LinePosition, e.Element, e.ObjectBeingDeserialized);
			Errors.Add(error);
			System.Diagnostics.Trace.TraceError(error);
		}

		private void XmlsOnUnknownAttribute(object sender, XmlAttributeEventArgs e)
		{
			// xsi:type attributes are skipped and never recorded as errors.
			if (e.Attr.NamespaceURI == "http://www.w3.org/2001/XMLSchema-instance")
			{
				if (e.Attr.LocalName == "type")
				{
					return;
				}
			}

            // A tied beacon module may accept the attribute itself. For any other object the
            // null-conditional gives null, which ?? turns into false, so the attribute is
            // recorded.
            if ((e.ObjectBeingDeserialized as EL.Modules.Bcon.SwiftElTiedBeaconModule)?.TryCompatibility(e.Attr) ?? false)
            {
                return;
            }

            var error = string.Format("{0}:{1} UnknownAttribute {2}=\"{3}\": {4}", e.LineNumber, e.LinePosition, e.Attr.Name, e.Attr.Value, e.ObjectBeingDeserialized);              
			Errors.Add(error);
			System.Diagnostics.Trace.TraceError(error);
		}
	}
}
