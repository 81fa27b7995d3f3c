/*
 * Holds one event-logic configuration as typed observable collections of modules, events, regions,
 * global variables and handler containers, and turns it into XML, a zip package or a binary
 * message. The constructor creates every collection and routes their CollectionChanged events into
 * the single SwiftElConfigChanged event. A reflection-based enumerator over the handler-style
 * collections drives subscription, validation and Concat. ToMessage validates, renders modules and
 * events on a clone, validates that clone again, and lets Dump write a length- and CRC-prefixed
 * binary. CreateMetadata and ReadMetadata wrap the XML form in a zip whose ID.xml manifest names
 * the configuration entry.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml.Serialization;
using Ionic.Zip;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.EL.Extentions.UserDataManagement;
using GALVETIX.Swift.EL.Modules;
using GALVETIX.Swift.EL.Objects.CustomDataStructures;
using GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections;
using GALVETIX.Swift.EL.Objects.ElContainers;
using GALVETIX.Swift.EL.Objects.Validation;

namespace GALVETIX.Swift.EL.Objects
{

    public class SwiftElConfiguration : IElParent
    {
		#region Members
        public static readonly int Version = typeof(SwiftElConfiguration).Assembly.GetName().Version.Major;
        
		/// <summary>
		/// This is a public field, so the XmlSerializer round trip in Clone copies it along with
		/// the properties.
		/// </summary>
		public Guid ConfigurationGuid;
		#endregion // Members

		#region Event Handlers
		/// <summary>
		/// Raised for every collection change forwarded by SwiftConfigItemOnCollectionChanged.
		/// Subscribers are not copied by Clone.
		/// </summary>
		public event SwiftElConfigurationChangedEventHandler SwiftElConfigChanged;
		#endregion // Event Handlers


		#region Properties
		/// <summary>
		/// The XML element names differ from the property names, for example "Event" for Events.
		/// Changing an ElementName breaks reading files written under the old name.
		/// </summary>
		[XmlArray(ElementName = "Event")]
        public SwiftElEventsCollection Events { get; private set; }

        [XmlArray(ElementName = "Module")]
        public SwiftElModulesCollection Modules { get; private set; }

        /// <summary>
        /// Has no setter. XmlSerializer fills such a get-only collection by adding items to the
        /// instance created in the constructor.
        /// </summary>
        [XmlArray(ElementName = "GlobalVariables")]
        public SwiftElGlobalVariablesCollection GlobalVariables { get; }

        [XmlArray(ElementName = "HandlersPool")]
        public SwiftElHandlersPoolCollection SwiftHandlersPool { get; private set; }

        /// <summary>
        /// XmlIgnore keeps regions out of both the XML files and the serializer round trip in
        /// Clone. Clone copies them by hand instead.
        /// </summary>
        [XmlIgnore]
        public SwiftElRegionsCollection Regions { get; }

        [XmlArray(ElementName = "RadialRegions")]
        public SwiftElRadialRegionsCollection RadialRegions { get; }

        [XmlArray(ElementName = "PolygonalRegion")]
        public SwiftElPolygonalRegionsCollection PolygonalRegions { get; }

        [XmlArray(ElementName = "StartHandler")]
        public SwiftElStartEventHandlersCollection SwiftStartHandlers { get; private set; }

        [XmlArray(ElementName = "RegionHandler")]
        public SwiftElRegionEventHandlersCollection SwiftRegionHandlers { get; private set; }

        [XmlArray(ElementName = "PinsHandler")]
        public SwiftElPinsEventHandlersCollection SwiftPinsHandlers { get; private set; }

        [XmlArray(ElementName = "Accelerometer")]
        public SwiftElAccelerometerEventHandlersCollection SwiftAccelerometerHandlers { get; private set; }

        [XmlArray(ElementName = "OptionBoardFeature")]
        public SwiftElOptionBoardFeaturesEventHandlersCollection SwiftOptionBoardFeaturesHandlers { get; private set; }

        [XmlArray(ElementName = "RssiReadiness")]
        public SwiftElRssiReadinessEventHandlersCollection SwiftRssiReadinessHandlers { get; private set; }

        [XmlArray(ElementName = "ReceivedData")]
        public SwiftElReceivedDataEventHandlersCollection SwiftReceivedDataHandlers { get; private set; }

        [XmlArray(ElementName = "PhysicalUserInput")]
        public SwiftPhysicalUserInputHandlersCollection SwiftPhysicalUserInputHandlers { get; private set; }

        [XmlArray(ElementName = "ReceivedEventMsg")]
        public SwiftElReceivedEventMsgHandlersCollection SwiftElReceivedEventMsgHandlers { get; private set; }

        [XmlArray(ElementName = "Bcon")]
        public SwiftBconHandlersCollection SwiftBconHandlers { get; private set; }

        [XmlArray(ElementName = "RadioStatusBrdcst")]
        public RadioStatusBrdcstHandlersCollection RadioStatusBrdcstHandlers { get; private set; }

        [XmlArray(ElementName = "MultiTask")]
        public SwiftElMultiTaskHandlersCollection SwiftMultiTasks { get; private set; }

        [XmlArray(ElementName = "AsyncTask")]
        public SwiftElTimersEventHandlersCollection SwiftAsyncTaskHandlers { get; private set; }
		#endregion // Properties


		public SwiftElConfiguration()
        {
            // Every collection property must be assigned before the foreach below. The enumerator
            // reads the property values, and a null one would throw when the handler is attached.
            // Most collections receive this object as their parent, but GlobalVariables and both
            // region lists are built without it.
            Events = new SwiftElEventsCollection(this);
            Modules = new SwiftElModulesCollection(this);
            GlobalVariables = new SwiftElGlobalVariablesCollection();
            RadialRegions = new SwiftElRadialRegionsCollection();
            PolygonalRegions = new SwiftElPolygonalRegionsCollection();
            Regions = new SwiftElRegionsCollection(this);
            SwiftHandlersPool = new SwiftElHandlersPoolCollection(this);
            SwiftStartHandlers = new SwiftElStartEventHandlersCollection(this);
            SwiftRegionHandlers = new SwiftElRegionEventHandlersCollection(this);
            SwiftPinsHandlers = new SwiftElPinsEventHandlersCollection(this);
            SwiftAccelerometerHandlers = new SwiftElAccelerometerEventHandlersCollection(this);
            SwiftOptionBoardFeaturesHandlers = new SwiftElOptionBoardFeaturesEventHandlersCollection(this);
            SwiftRssiReadinessHandlers = new SwiftElRssiReadinessEventHandlersCollection(this);
            SwiftReceivedDataHandlers = new SwiftElReceivedDataEventHandlersCollection(this);
            SwiftPhysicalUserInputHandlers = new SwiftPhysicalUserInputHandlersCollection(this);
            SwiftElReceivedEventMsgHandlers = new SwiftElReceivedEventMsgHandlersCollection(this);
            SwiftBconHandlers = new SwiftBconHandlersCollection(this);
            RadioStatusBrdcstHandlers = new RadioStatusBrdcstHandlersCollection(this);
            SwiftMultiTasks = new SwiftElMultiTaskHandlersCollection(this);
            SwiftAsyncTaskHandlers = new SwiftElTimersEventHandlersCollection(this);

            // The loop subscribes only the collections the reflection enumerator yields. A new
            // collection property joins change notification, validation and Concat only if its
            // type directly derives from SwiftElObservableCollection<T>.
            foreach (var collection in this)
            {
               collection.CollectionChanged += SwiftConfigItemOnCollectionChanged;
            }

            // RadialRegions is attached explicitly, in addition to whatever the loop attached.
            RadialRegions.CollectionChanged += SwiftConfigItemOnCollectionChanged;
        }

        /// <summary>
        /// Requires an exact match on the major version. With Version 3, this accepts 3 and rejects
        /// both 2 and 4.
        /// </summary>
        public static bool IsSupportedVersion(int version)
        {
            return Version == version;
        }

        #region Methods

        internal virtual void OnSwiftConfigChanged(Objects.EventArgs.SwiftElConfigurationChangedEventArgs e)
        {
            // Copying the delegate to a local first means a subscriber removed between the null
            // check and the call cannot cause a NullReferenceException.
            SwiftElConfigurationChangedEventHandler handler = SwiftElConfigChanged;
            handler?.Invoke(this, e);
        }

        private void SwiftConfigItemOnCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
		{
            // The original sender collection is dropped. Listeners always receive this
            // configuration as the sender, with the collection change wrapped inside the event
            // args.
            OnSwiftConfigChanged(new Objects.EventArgs.SwiftElContainerChangedEventArgs(e));
        }

        public ValidationObjectInfo Validate()
        {
            // Starts as NotValidated. Each NestedValidation call folds a child result into this
            // one, so the returned info describes the whole tree.
            var info = new ValidationObjectInfo(this, ValidationResults.NotValidated, null);

            // Modules and Events are validated with this configuration as context, so they can
            // check references into the other collections.
            info.NestedValidation(Modules.Validate(this));
            info.NestedValidation(Events.Validate(this));
            info.NestedValidation(GlobalVariables.Validate());
            info.NestedValidation(RadialRegions.Validate());
            info.NestedValidation(PolygonalRegions.Validate());

            foreach (var coll in this)
            {
                info.NestedValidation(coll.Validate());
            }

            return info;
        }

        /// <summary>
        /// Works on a clone, so the caller's configuration keeps its modules and events. Modules
        /// render before Events. Both are then cleared, so the returned copy holds only what
        /// rendering left in its other collections.
        /// </summary>
        public SwiftElConfiguration RenderModules()
        {
            var result = Clone();
            result.Modules.Render(result);
            result.Events.Render(result);
            result.Modules.Clear();
            result.Events.Clear();
            return result;
        }

        /// <summary>
        /// Validation runs twice. The first pass reports errors against the user's own
        /// configuration. The second pass checks the rendered copy, because rendering can produce
        /// content the source checks did not cover. Either failure returns null, with
        /// validationInfo holding the failing result.
        /// </summary>
        public byte[] ToMessage(out ValidationObjectInfo validationInfo)
        {
            validationInfo = Validate();
            if (!validationInfo.IsValidly) return null;

            var renderedCfg = RenderModules();
            validationInfo = renderedCfg.Validate();
            return validationInfo.IsValidly ? renderedCfg.Dump() : null;
        }

        /// <summary>
        /// A null from the inner ToMessage with a valid result can only come from Dump, so it is
        /// reported as an internal error. For example, a 5000-byte message with maxBinarySize 4096
        /// returns null with an Invalid result naming both sizes.
        /// </summary>
        public byte[] ToMessage(uint maxBinarySize, out ValidationObjectInfo validationInfo)
        {
            var result = ToMessage(out validationInfo);
            if (!validationInfo.IsValidly)
                return null;

            if (result == null)
            {
                validationInfo = new ValidationObjectInfo(this, ValidationResults.InternalError, "Method Dump() returns NULL");
                return null;
            }

            if (result.Length > maxBinarySize)
            {
                validationInfo = new ValidationObjectInfo(this, ValidationResults.Invalid,
                    $"Configuration is too large: actual size {result.Length} bytes, maximum size {maxBinarySize} bytes");
                return null;
            }

            return result;
        }
        #endregion // Methods
        /// <summary>
        /// The enumerator scans public properties by reflection, in whatever order GetProperties
        /// returns them. It matches the direct base type by its generic name string, so a
        /// collection two inheritance levels below SwiftElObservableCollection&lt;T&gt; is skipped.
        /// The cast must succeed for every match.
        /// </summary>
        public IEnumerator<ISwiftElObservableCollection<SwiftElContainer>> GetEnumerator()
        {
            foreach (var prop in GetType().GetProperties())
            {
                if (prop.PropertyType.BaseType != null && prop.PropertyType.BaseType.Name == "SwiftElObservableCollection`1")
                    yield return (ISwiftElObservableCollection<SwiftElContainer>)prop.GetValue(this, null);
            }
        }

        /// <summary>
        /// This is the root of the parent chain, so walks upward stop here.
        /// </summary>
        public IElParent GetParent() => null;

        /// <summary>
        /// Deep copy through XmlSerializer. Regions, marked XmlIgnore, are copied one by one after
        /// it. Event subscribers on this instance are not carried over.
        /// </summary>
        public SwiftElConfiguration Clone()
        {
            using (var ms = new MemoryStream())
            {
                var serializer = new XmlSerializer(typeof(SwiftElConfiguration));
                serializer.Serialize(ms, this);
                // The stream must be rewound after serializing, or Deserialize would start reading
                // at the end.
                ms.Position = 0;

                var result = (SwiftElConfiguration)serializer.Deserialize(ms);
                foreach (SwiftElRegion region in Regions)
                    result.Regions.Add(new SwiftElRegion(region) { Name = region.Name, NameHiddenForUser = region.NameHiddenForUser });
                return result;
            }
        }

        /// <summary>
        /// Both inputs are cloned, so neither changes and the result shares no items with cfg.
        /// Modules and global variables are appended without checks. A region name already in the
        /// result throws DuplicateObjectRenderException, which leaves no partial result. For
        /// example, radial region "A" on both sides throws.
        /// </summary>
        public SwiftElConfiguration Concat(SwiftElConfiguration cfg)
        {
            var result = Clone();
            cfg = cfg.Clone();

            foreach (var module in cfg.Modules)
            {   result.Modules.Add(module);
            }

            foreach (var globalVariable in cfg.GlobalVariables)
            {
                result.GlobalVariables.Add(globalVariable);
            }

            foreach (var radialRegion in cfg.RadialRegions)
            {
                if(result.RadialRegions.Count(r => r.Name.Equals(radialRegion.Name)) > 0)
                    throw new Exceptions.RenderExceptions.DuplicateObjectRenderException(this, radialRegion.Name);

                result.RadialRegions.Add(radialRegion);
            }

            foreach (var polygonalRegion in cfg.PolygonalRegions)
            {
                if (result.PolygonalRegions.Count(r => r.Name.Equals(polygonalRegion.Name)) > 0)
                    throw new Exceptions.RenderExceptions.DuplicateObjectRenderException(this, polygonalRegion.Name);

                result.PolygonalRegions.Add(polygonalRegion);
            }

            // Collections are paired by exact runtime type. The break stops the search after the
            // first match, so each source collection is merged into one destination at most.
            foreach (var source in cfg)
            {
                foreach (var destination in result)
                {
                    if (source.GetType() != destination.GetType())
                        continue;

                    foreach (var container in source)
                    {
                        // The check covers items added earlier in this same loop, so two equally
                        // named containers inside cfg also throw. Containers with a null or empty
                        // Name are always appended. Names are compared with case-sensitive string
                        // Equals.
                        if (!string.IsNullOrEmpty(container.Name) && destination.Count(c => container.Name.Equals(c.Name)) > 0)
                            throw new Exceptions.RenderExceptions.DuplicateObjectRenderException(this, container.Name);

                        destination.Add(container);
                    }

                    break;
                }
                
            }
            return result;
        }

        public void Serialize(Stream stream)
        {
            // Files use SwiftElXmlSerializer, while Clone uses a plain XmlSerializer.
            var serializer = new SwiftElXmlSerializer();
            serializer.Serialize(stream, this);
        }

        public void Serialize(string fileName)
        {
            // FileMode.Create replaces any existing file with the same name.
            using (var fs = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                Serialize(fs);
        }

        /// <summary>
        /// The output layout is a 16-bit little-endian total length, a 16-bit CRC, the packed
        /// element_count, the header bytes and then the body bytes.
        /// </summary>
        private byte[] Dump()
        {
            var body = new MemoryStream();
            var header = new MemoryStream();

            // Dump renders the handler pool twice and throws the first body away. The pool's Render
            // writes neither the header nor element_count; the first pass only sets each pooled
            // handler's offset, so a handler can point at one written after it.
            uint element_count = 0;
            SwiftHandlersPool.Render(body, header, ref element_count);

            // Only bytes from this second pass reach the output.
            body = new MemoryStream();
            SwiftHandlersPool.Render(body, header, ref element_count);

            // The order of these calls fixes the order of entries in the header and body.
            // Reordering them changes the binary layout.
            SwiftStartHandlers.Render(body, header, ref element_count);
            RadioStatusBrdcstHandlers.Render(body, header, ref element_count);
            SwiftReceivedDataHandlers.Render(body, header, ref element_count);
            SwiftElReceivedEventMsgHandlers.Render(body, header, ref element_count);
            SwiftRegionHandlers.Render(body, header, ref element_count);
            SwiftBconHandlers.Render(body, header, ref element_count);
            SwiftPinsHandlers.Render(body, header, ref element_count);
            SwiftAccelerometerHandlers.Render(body, header, ref element_count);
            SwiftOptionBoardFeaturesHandlers.Render(body, header, ref element_count);
            SwiftRssiReadinessHandlers.Render(body, header, ref element_count);
            SwiftPhysicalUserInputHandlers.Render(body, header, ref element_count);

            // The capacity is only an initial size, because MemoryStream grows as needed. Position
            // serves as the written length, since both streams were only appended to.
            var tmp = new MemoryStream((int)(7 + header.Position + body.Position));
            // Two zero placeholders hold the length and CRC slots. They are patched once the full
            // array exists.
            SwiftFormatter.WriteLeUInt16(tmp, 0);
            SwiftFormatter.WriteLeUInt16(tmp, 0);
            SwiftFormatter.PackU32var(tmp, element_count);
            var headerContent = header.ToArray();
            tmp.Write(headerContent, 0, headerContent.Length);
            var bodyContent = body.ToArray();
            tmp.Write(bodyContent, 0, bodyContent.Length);
            var result = tmp.ToArray();

            // The CRC covers everything after the 4-byte prefix, so the length and CRC fields are
            // excluded. Version is passed to the routine as well.
            uint crc = SwiftFormatter.calc_crc16(result, 4, result.Length - 4, (uint) Version);
            // The cast to ushort truncates lengths above 65535. For example, 70000 bytes would be
            // stored as 4464.
            SwiftFormatter.WriteLeUInt16(result, 0, (ushort) result.Length);
            SwiftFormatter.WriteLeUInt16(result, 2, (ushort) crc);

            return result;
        }

        #region Compressed Data

        /// <summary>
        /// The zip holds an ID.xml manifest and the configuration XML. The XML entry is named after
        /// fileName with its extension replaced by .xml, so "plant/site.cfg" becomes "site.xml".
        /// The memory streams stay open until zip.Save, because DotNetZip reads entry streams only
        /// when saving.
        /// </summary>
        public byte[] CreateMetadata(string fileName)
        {
            var info = CreateConfiguratorInfo();
            info.FileName = $"{Path.GetFileNameWithoutExtension(fileName)}.xml";

            using (var configure = new MemoryStream())
            {
                using (var zip = new ZipFile("udata"))
                {
                    zip.AlternateEncoding = Encoding.UTF8;
                    zip.AlternateEncoding = Encoding.Default;
                    zip.AlternateEncodingUsage = ZipOption.AsNecessary;

                    using (var compressedManifest = new MemoryStream())
                    {
                        var serializer = new XmlSerializer(typeof(SwiftConfiguratorInfo));
                        serializer.Serialize(compressedManifest, info);

                        compressedManifest.Position = 0;
                        // The manifest's FileName names the content entry, which is how
                        // ReadMetadata finds it.
                        zip.AddEntry($"ID.xml", compressedManifest);

                        using (var compressedContent = new MemoryStream())
                        {
                            Serialize(compressedContent);
                            compressedContent.Position = 0;
                            zip.AddEntry(info.FileName, compressedContent);

                            zip.Save(configure);
                        }
                    }
                }

                return configure.ToArray();
            }
        }

        /// <summary>
        /// ApplicationName and ConfiguratorVersion come from this assembly's name. The single
        /// AdditionalInfo entry is filled from the same assembly. "NewFile" is only a default,
        /// which CreateMetadata overwrites.
        /// </summary>
        public static SwiftConfiguratorInfo CreateConfiguratorInfo()
        {
            var name = typeof(SwiftElConfiguration).Assembly.GetName();
            var result = new SwiftConfiguratorInfo
                {FileName = "NewFile", ApplicationName = name.Name, ConfiguratorVersion = new AssemblyVersion(name.Version)};
            var containerName = typeof(SwiftElConfiguration).Assembly.GetName();
            result.AdditionalInfo = new List<SwiftConfiguratorInfo>
            {
                new SwiftConfiguratorInfo
                    { ApplicationName = containerName.Name, ConfiguratorVersion = new AssemblyVersion(containerName.Version) }
            };
            return result;
        }


        /// <summary>
        /// The report is a read-only view of the serializer's Errors list, taken after Deserialize
        /// returns.
        /// </summary>
        public static SwiftElConfiguration Deserialize(Stream stream, out IReadOnlyCollection<string> report)
        {
            var serializer = new SwiftElXmlSerializer();
            var result = (SwiftElConfiguration)serializer.Deserialize(stream);
            report = serializer.Errors.AsReadOnly();
            return result;
        }

        public static SwiftElConfiguration Deserialize(string fileName, out IReadOnlyCollection<string> report)
        {
            using (var fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                return Deserialize(fs, out report);
        }

        /// <summary>
        /// This reverses CreateMetadata. An empty archive returns null with both info and report
        /// set to null. When ID.xml is present, the entry matching its FileName is read, and Single
        /// throws if none or several match. Otherwise the first entry is read and info gets empty
        /// strings.
        /// </summary>
        public static SwiftElConfiguration ReadMetadata(byte[] compressedData, out SwiftConfiguratorInfo info, out IReadOnlyCollection<string> report)
        {
            info = null;

            using (var rms =  new MemoryStream(compressedData))
            using (var zip = ZipFile.Read(rms, new ReadOptions{ Encoding = Encoding.Default }))
            {
                // The password is set on the archive before any entry is extracted below.
                zip.Password = "ZIP_PASSWORD_PLACEHOLDER";

                if (zip.Count <= 0)
                {
                    report = null;
                    return null;
                }

                info = ReadConfiguratorInfo(zip);
            
                ZipEntry enContainer;
                if (info != null)
                {
                    var fileName = Path.GetFileName(info.FileName);
                    enContainer = zip.Single(f => f.FileName.SequenceEqual(fileName));
                }
                else
                {
                    enContainer = zip.First();

                    info = new SwiftConfiguratorInfo
                    {
                        ApplicationName = string.Empty,
                        Description = string.Empty
                    };
                }
            
                // Only the entry's name inside the open archive changes. Extraction goes to a
                // stream, so the name does not affect where the content goes.
                enContainer.FileName = Path.GetFileNameWithoutExtension(enContainer.FileName);

                using (var container = new MemoryStream())
                {
                    enContainer.Extract(container);
                    container.Position = 0;
                    return Deserialize(container, out report);
                }
            }
        }

        /// <summary>
        /// Returns null when no ID.xml entry exists, which lets ReadMetadata fall back to the first
        /// entry.
        /// </summary>
        public static SwiftConfiguratorInfo ReadConfiguratorInfo(ZipFile zipArchive)
        {
            if (!zipArchive.ContainsEntry("ID.xml"))
                return null;

            var enManifest = zipArchive["ID.xml"];
            var serializer = new XmlSerializer(typeof(SwiftConfiguratorInfo));
            
            using (var compressedManifest = new MemoryStream())
            {
                enManifest.Extract(compressedManifest);
                compressedManifest.Position = 0;
                return (SwiftConfiguratorInfo)serializer.Deserialize(compressedManifest);
            }                
        }

        /// <summary>
        /// The archive and its stream are disposed as soon as the manifest is read.
        /// </summary>
        public static SwiftConfiguratorInfo ReadConfiguratorInfo(byte[] compressedData)
        {
            using (var container = new MemoryStream(compressedData))
            using (var zip = ZipFile.Read(container, new ReadOptions { Encoding = Encoding.Default }))
            {
                zip.Password = "ZIP_PASSWORD_PLACEHOLDER";
                return ReadConfiguratorInfo(zip);
            }
        }
        #endregion
    }
}
