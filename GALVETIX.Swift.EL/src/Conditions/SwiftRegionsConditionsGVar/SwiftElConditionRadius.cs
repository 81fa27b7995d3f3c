/*
 * Describes a circular area by a center point and a radius. It renders as a header byte, then the
 * radius times 1000 as a packed integer, then the center's latitude and longitude as 24-bit
 * big-endian values. A new instance starts with radius 0.2 centered at (0, 0).
 */
using System.IO;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.EL.Enums.GlobalVariable;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.ElContainers;
using GALVETIX.Swift.EL.Objects.Exceptions.RenderExceptions;
using GALVETIX.Swift.EL.Objects.Validation;
using GALVETIX.Swift.EL.Properties;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Objects.Geo;

namespace GALVETIX.Swift.EL.Conditions.SwiftRegionsConditionsGVar {
	public abstract class SwiftElConditionRadius : SwiftElConditionBase {
		#region Private Fields

		SwiftElRadialRegion m_RadialRegion = new SwiftElRadialRegion {Radius = 0.2, CenterPoint = new SwiftGeoPoint(0d, 0d)};

		#endregion

		#region Public Attributes

		[XmlElement(ElementName = "RadialRegion")]
		public SwiftElRadialRegion RadialRegion {
			get { return m_RadialRegion; }
			set {
				// Null assignments are ignored, so rendering can always dereference RadialRegion;
				// the change event fires only when the new value differs by !=.
				if (m_RadialRegion != value && value != null) {
					m_RadialRegion = value;
					OnPropertyChanged("RadialRegion");
				}
			}
		}

		#endregion

		#region Constructors

		protected SwiftElConditionRadius(SwiftConditionID condition)
			: base(condition) {}

		#endregion

		#region Methods

		public override void RenderParameters(Stream stream, bool islast) {
			byte head = (byte)ConditionID;
			if (!islast) head |= 0x80;
			stream.WriteByte(head);
			// The cast drops any fraction: radius 0.2 gives 200, and 0.0015 gives 1.
			SwiftFormatter.PackU32var(stream, (uint)(RadialRegion.Radius * 1000));
			var lon = SwiftElRegion.RegionLon(RadialRegion.CenterPoint.Longitude);
			var lat = SwiftElRegion.RegionLat(RadialRegion.CenterPoint.Latitude);
			// The low 8 bits of each converted coordinate are dropped to fit 24 bits, and latitude
			// is written before longitude.
			SwiftFormatter.WriteBeUInt24(stream, (uint)(lat >> 8));
			SwiftFormatter.WriteBeUInt24(stream, (uint)(lon >> 8));
		}

		#endregion
	}
}
