using System;
using System.Collections.Specialized;
using System.IO;
using System.Xml.Serialization;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.EL.Objects.CustomDataStructures;
using GALVETIX.Swift.EL.Objects.EventArgs;
using GALVETIX.Swift.EL.Objects.Geo;
using GALVETIX.Swift.EL.Objects.Exceptions.RenderExceptions;
using GALVETIX.Swift.EL.Objects.Validation;
using GALVETIX.Swift.EL.Properties;
using GALVETIX.Swift.EL.Render;

namespace GALVETIX.Swift.EL.Objects.ElContainers
{
    /// <summary>
    /// A polygon of at least three geographic points, encoded as a start point followed by deltas.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "Region")]
    public class SwiftElRegion: SwiftElContainer
    {
        /// <summary>
        /// A runtime flag only; being private, it is skipped by XmlSerializer and the copy
        /// constructor does not carry it over.
        /// </summary>
        private bool Use { get; set; }       
 
        /// <summary>
        /// Список точек региона
        /// </summary>
        [XmlElement(ElementName = "SwiftGeoPoint")]
        public InnerObservableCollection<SwiftGeoPoint> GeoPoints
        {
            get;
            private set;
        }

        /// <summary>
        /// Имя региона, которое не выводится пользователю
        /// 
        /// Правила по употреблению атрибута:
        /// 1) На верхнем уровне атрибут обязателен (пустой или нет)
        /// 2) Для всех вложенных свойств запрещен на входе
        /// 3) На выходе атрибута не существует вообще
        /// </summary>
        [XmlAttribute]
        public string NameHiddenForUser
        {
            get { return this._nameHidden; }
            set
            {
                this._nameHidden = value;
                this.OnSwiftElContainerChanged(new SwiftElContainerChangedEventArgs(this, "NameHiddenForUser"));
            }
        }
        private string _nameHidden = string.Empty;

        public SwiftElRegion()
        {
            Name = @"Region";
            NameHiddenForUser = @"Region";
            GeoPoints = new InnerObservableCollection<SwiftGeoPoint>(this);
            GeoPoints.CollectionChanged += GeoPoints_CollectionChanged;
        }

        /// <summary>
        /// Copies every point into a new SwiftGeoPoint; Name and NameHiddenForUser are reset to the
        /// defaults and are not copied.
        /// </summary>
        public SwiftElRegion(SwiftElRegion elRegion)
        {
            Name = @"Region";
            NameHiddenForUser = @"Region";
            GeoPoints = new InnerObservableCollection<SwiftGeoPoint>(this);
            GeoPoints.CollectionChanged += GeoPoints_CollectionChanged;
            foreach (var point in elRegion.GeoPoints)
            {
                GeoPoints.Add(new SwiftGeoPoint(point));
            }
        }

        /// <summary>
        /// Метод вернет true, если объект имеет свойство Name для вывода пользователю
        /// </summary>
        public override bool IsNamedObject { get { return true; } }
            
        public bool IsUse()
        {
            return this.Use;
        }

        public void SetUse(bool param)
        {
            this.Use = param;
        }

        void GeoPoints_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            OnSwiftElContainerChanged(new SwiftElContainerChangedEventArgs(e));
            // Each change to the point list revalidates it, so the three-point minimum is reported
            // right away.
            OnValidated(ValidatePropGeoPoints());
        }

        private ValidationInfo ValidatePropGeoPoints()
        {
            /*
             * Регион обязан состоять как минимум из трех точек
             */
            if (GeoPoints.Count < 3)
            {
                return new ValidationPropertyInfo("GeoPoints", ValidationResults.Invalid, Resources.Validation_Region_MustHave3Point);
            }

            var validationProp = new ValidationPropertyInfo("GeoPoints", ValidationResults.NotValidated);
            var i = 0;  // индекс элемента в списке GeoPoints, который очередной вызовется в foreach

            foreach (var item in GeoPoints)
            {
                // The index lets each validation result point to its position in GeoPoints.
                validationProp.NestedValidation(new ValidationListItemInfo(item.Validate(), "GeoPoints", i++));
            }

            return validationProp;
        }

        public override ValidationObjectInfo Validate()
        {        
            var validationObject = base.Validate();

            validationObject.NestedValidation(ValidatePropName());
            validationObject.NestedValidation(ValidatePropGeoPoints());

            return validationObject;
        }

        public static int RegionLon(double lon)
        {
            // Longitude scaling: 180 degrees times 11930464.71 gives about 2^31, so ±180 maps onto
            // the full signed 32-bit range. For example, 90 gives 1073741824.
            const double lonConversionFactor = 11930464.7111111111111111111111111111111;
            return (int)(lon * lonConversionFactor);
        }

        public static int RegionLat(double lat)
        {
            // Latitude scaling is twice the longitude factor, so ±90 maps onto the full signed
            // 32-bit range.
            const double latConversionFactor = 23860929.4222222222222222222222222222222;
            return (int)(lat * latConversionFactor);
        }

        /// <summary>
        /// Writes the first point as absolute values shifted right by 8, then each following point
        /// as the difference from the previous one. Shifting by 8 drops the low 8 bits, so small
        /// deltas pack into fewer bytes.
        /// </summary>
        public void Render(Stream stream)
        {
            if (GeoPoints.Count <= 2)
            {
                throw new InvalidPropertyRenderException("GeoPoints", Resources.Validation_Region_MustHave3Point);
            }
            
            var lon = RegionLon(GeoPoints[0].Longitude);
            var lat = RegionLat(GeoPoints[0].Latitude);
            SwiftFormatter.PackS32var(stream, lon >> 8);
            SwiftFormatter.PackS32var(stream, lat >> 8);

            for (var i = 1; i < GeoPoints.Count; i++)
            {
                var nextLon = RegionLon(GeoPoints[i].Longitude);
                var nextLat = RegionLat(GeoPoints[i].Latitude);

                // Both values are shifted before the difference is taken, so rounding
                // does not build up along the polygon.
                SwiftFormatter.PackS32var(stream, (nextLon >> 8) - (lon >> 8));
                SwiftFormatter.PackS32var(stream, (nextLat >> 8) - (lat >> 8));

                lon = nextLon;
                lat = nextLat;
            }
        }

        /// <summary>
        /// Статическо копия метода из свифт-гейтвей
        /// </summary>
        static int Lat(double lat)
        {
            // Latitude in sign-magnitude form: the top bit holds the sign and the rest holds the
            // absolute scaled value. This differs from the two's complement used by RegionLat.
            uint latInt;
            if (lat >= 0)
            {
                latInt = (uint)(lat * 23860929.4222222222222222222222222222222);
            }
            else
            {
                latInt = (uint)((-lat) * 23860929.4222222222222222222222222222222);
                latInt |= 0x80000000;
            }
            return (int)latInt;
         }

        /// <summary>
        /// Статическо копия метода из свифт-гейтвей
        /// </summary>
        static int Lon(double lon)
        {
            return (int)(lon * 11930464.7111111111111111111111111111111);
        }

        /// <summary>
        /// Builds a GPS response message: opcode, a length byte, device bytes, a big-endian time,
        /// flagged latitude and longitude, accuracy bytes, optional speed and a closing attribute.
        /// </summary>
        public static byte[] GpsToRadio(SwiftGeoPoint point, DateTime infoTime, byte speed = 0)
        {
            var ms = new MemoryStream();
            ms.WriteByte((byte)Enums.SwiftElFuncEnums.GPS_RESP);   // Опкод
            ms.WriteByte(0);    // Длина ответа - в конце
            ms.WriteByte(0x34);    // Код представного устройства, 4 - SWIFT_RADIO
            ms.WriteByte(0x00);    // Устройство, GPS_DEV_LIVE, источник GPS - 0

            // Тут - значение секунд программной timeinfo, юникстайм
            SwiftFormatter.WriteBeUInt32(ms, SwiftFormatter.DateTimeToInt(infoTime));
            ms.WriteByte(0x51);    // Обязательный аттрибут флагов
            SwiftFormatter.WriteBeUInt32(ms, (uint)Lat(point.Latitude));    // Широта
            SwiftFormatter.WriteBeUInt32(ms, (uint)Lon(point.Longitude));    // Долгота

            //2.0
            ms.WriteByte(0x00);    // Абсолютная точность
            ms.WriteByte(0x00);    // Точность по высоте

            // 2.2
            // Одна линейная скорость в формате Q22.10 перепишу на две Down, Fraction. Скорость в м/с, Q22.10, беззнаковая
            if (speed > 0)
            {
                // Converts km/h to m/s, for example 36 km/h gives 10.0 m/s.
                double doubleSpeed = (speed * (1000.0 / 3600.0));   // километры в час перевод в метры в секунду
                uint downSpeed = (uint)Math.Truncate(doubleSpeed);
                // This subtracts the truncated part from the value and casts the result, which is
                // below 1, to uint, so it is always 0.
                uint fractionSpeed = (uint)(doubleSpeed - downSpeed);

                ms.WriteByte(0x6C);    // Линейная скорость
                SwiftFormatter.PackU32var(ms, downSpeed);    // Значение скорости без остатка
                SwiftFormatter.PackU32var(ms, fractionSpeed);    // Остаток,в сумме с предыдущим полное значение скорости

            }

            // 2.3
            ms.WriteByte(0x65);    // Обязательный аттрибут
            ms.WriteByte(0x01); // invalid

            var bytes = ms.ToArray();
            // The length byte counts everything after the opcode and the length byte themselves;
            // this works while the message stays under 256 bytes.
            bytes[1] = (byte)(bytes.Length - 2);
            return bytes;
        }

        /// <summary>
        /// A shorter message: opcode, time, latitude and longitude, all big-endian, with no length
        /// byte or attributes.
        /// </summary>
        public static byte[] GpsToSerial(SwiftGeoPoint point, DateTime infoTime)
        {
            var ms = new MemoryStream();
            ms.WriteByte((byte)Enums.SwiftElFuncEnums.CI_REQ);
            SwiftFormatter.WriteBeUInt32(ms, SwiftFormatter.DateTimeToInt(infoTime));
            SwiftFormatter.WriteBeUInt32(ms, (uint)Lat(point.Latitude));    // для варианта с GPS_DEV_LIVE
            SwiftFormatter.WriteBeUInt32(ms, (uint)Lon(point.Longitude));    // для варианта с GPS_DEV_LIVE
            return ms.ToArray();
        }

        /// <summary>
        /// Перевести объект в представление для рендеринга модуля
        /// </summary>
        public override MemBlock ToMemBlock(ref int memoffset)
        {
            // Returns null instead of throwing when the region is too small to render; callers
            // must be ready for that.
            if (GeoPoints.Count < 3) return null;
            using (var ms = new MemoryStream())
            {
                this.Render(ms);
                var mb = new MemBlock(ms.ToArray(), memoffset);
                // The offset is moved on by the pages used, so the next block is placed after this
                // one.
                memoffset += mb.PageCount();
                return mb;
            }
        }
    }
}
