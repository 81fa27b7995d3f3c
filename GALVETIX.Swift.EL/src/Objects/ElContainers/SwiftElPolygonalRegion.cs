/*
 * Holds a named polygon of geo points, checks its name within its owning collection, and writes
 * the polygon to a stream. Render converts each longitude and latitude to a 32-bit integer and
 * drops the low 8 bits. It writes the first point in full and every later point as the difference
 * from the point before. Both Render and Validate need at least three points. Name checks need
 * MasterCollection to be set; without it the name is reported invalid.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections;
using GALVETIX.Swift.EL.Objects.EventArgs;
using GALVETIX.Swift.EL.Objects.Geo;
using GALVETIX.Swift.EL.Objects.Exceptions.RenderExceptions;
using GALVETIX.Swift.EL.Objects.Validation;
using GALVETIX.Swift.EL.Properties;

namespace GALVETIX.Swift.EL.Objects.ElContainers
{
    /// <summary>
    /// Класс полигонального региона.
    /// </summary>
    [XmlType(TypeName = "PolygonalRegion")]
    public class SwiftElPolygonalRegion : INotifyPropertyChanged, ISwiftElValidable
    {
        /// <summary>
        /// Коллекция точек полигонального региона.
        /// </summary>
        [XmlElement(ElementName = "SwiftGeoPoint")]
        public ObservableCollection<SwiftGeoPoint> GeoPoints { get; } =
            new ObservableCollection<SwiftGeoPoint>();

        /// <summary>
        /// Событие возникает при изменении любого свойства полигонального региона.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Событие возникает при завершении валидации объекта.
        /// </summary>
        public event SwiftElValidationEventHandler Validated;

        internal void OnValidated(ValidationInfo validationInfo)
        {
            Validated?.Invoke(this, new SwiftElValidationEventArgs(validationInfo));
        }

        /// <summary>
        /// The collection that name uniqueness is checked against. While it is null, ValidateName
        /// always fails with the parent-missing message.
        /// </summary>
        internal SwiftElPolygonalRegionsCollection MasterCollection { get; set; }

        private string m_name = "PolygonalRegion";

        /// <summary>
        /// Имя полигонального региона в строгой нотации.
        /// </summary>
        [XmlAttribute]
        public string Name
        {
            get => m_name;
            set
            {
                // Null and identical values are ignored, and the comparison is case-sensitive, so
                // "A" to "a" counts as a change.
                if (!m_name.Equals(value) && value != null)
                {
                    m_name = value;
                    PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs("Name"));
                    // The validation event comes after the change event and carries the result for
                    // the new name.
                    Validated?.Invoke(this, new SwiftElValidationEventArgs(new ValidationPropertyInfo("Name", ValidateName(Name))));
                }
            }
        }

        /// <summary>
        /// Scales degrees and truncates toward zero. For example, 10.0 gives 119304647 and -10.0
        /// gives -119304647.
        /// </summary>
        public static int RegionLon(double lon)
        {
            double Mlon = 11930464.711111111;
            return (int)(lon * Mlon);
        }

        /// <summary>
        /// Encodes latitude as sign and magnitude rather than two's complement: the magnitude fills
        /// the low 31 bits and the sign sits in the top bit. For example, 10.0 gives 238609294, and
        /// -10.0 gives 238609294 | 0x80000000.
        /// </summary>
        public static int RegionLat(double lat)
        {
            double Mlat = 23860929.422222222;
            uint latInt;
            if (lat >= 0.0)
                latInt = (uint)(lat * Mlat);
            else
            {
                latInt = (uint)(-lat * Mlat);
                latInt |= 0x80000000;
            }

            // The cast keeps the bit pattern, so -10.0 comes out as the negative int -1908874354.
            return (int)latInt;
        }
        public void Render(Stream stream)
        {
            // The same three-point minimum as Validate, but enforced by throwing, because a stream
            // cannot carry a partial region.
            if (GeoPoints.Count <= 2)
                throw new InvalidPropertyRenderException(nameof(GeoPoints), Resources.Validation_Region_MustHave3Point);

            int lonPrev = RegionLon(GeoPoints[0].Longitude);
            int latPrev = RegionLat(GeoPoints[0].Latitude);

            // The first point is written absolute after an arithmetic shift by 8, which keeps the
            // sign bit.
            SwiftFormatter.PackS32var(stream, lonPrev >> 8);
            SwiftFormatter.PackS32var(stream, latPrev >> 8);

            // Each later point becomes a pair of deltas. For example, longitudes 10.0 and 10.001
            // give 119304647 and 119316577; shifted by 8 they are 466033 and 466080, so 47 is
            // written.
            for (int i = 1; i < GeoPoints.Count; i++)
            {
                int lon = RegionLon(GeoPoints[i].Longitude);
                int lat = RegionLat(GeoPoints[i].Latitude);
                // Values are shifted first and then differenced, so rounding
                // does not build up from point to point.
                SwiftFormatter.PackS32var(stream, (lon >> 8) - (lonPrev >> 8));
                SwiftFormatter.PackS32var(stream, (lat >> 8) - (latPrev >> 8));

                // The unshifted values are kept, and each delta is taken from freshly shifted
                // values of both points.
                lonPrev = lon;
                latPrev = lat;
            }
        }
        /// <summary>
        /// Checks run in order: name syntax, presence of the owning collection, then the
        /// collection's own check. The first failure is returned under "Name".
        /// </summary>
        private ValidationPropertyInfo ValidateName(string strongName)
        {
            var res = strongName.ValidateNameId();
            if (!res.IsValidly)
                return new ValidationPropertyInfo("Name", res);

            if (MasterCollection == null)
                return new ValidationPropertyInfo("Name", ValidationResults.Invalid,
                    Resources.Validation_ParentIsNull);

            res = MasterCollection.ValidateItemName(strongName);
            if (!res.IsValidly)
                return new ValidationPropertyInfo("Name", res);

            return new ValidationPropertyInfo("Name", ValidationResults.Success, null);
        }

        /// <summary>
        /// Валидация объекта.
        /// </summary>
        /// <returns>Объект с информацией о результирующем состоянии и ошибках валидации.</returns>
        public ValidationObjectInfo Validate()
        {
            // With too few points, Validate returns at once and the name is not checked.
            if (GeoPoints.Count <= 2)
                return new ValidationObjectInfo(this, ValidationResults.Invalid, Resources.Validation_Region_MustHave3Point);
            var vr = new ValidationObjectInfo(this, ValidationResults.NotValidated);
            vr.NestedValidation(new ValidationPropertyInfo("Name", ValidateName(Name)));
            return vr;
        }
    }
}
