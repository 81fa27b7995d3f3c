using System;
using System.ComponentModel;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections;
using GALVETIX.Swift.EL.Objects.EventArgs;
using GALVETIX.Swift.EL.Objects.Geo;
using GALVETIX.Swift.EL.Objects.Validation;

namespace GALVETIX.Swift.EL.Objects.ElContainers
{
    /// <summary>
    /// Класс радиального региона.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "RadialRegion")]
    public class SwiftElRadialRegion : INotifyPropertyChanged, ISwiftElValidable
    {
        /// <summary>
        /// Событие возникает при изменении любого свойства радиального региона.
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

        internal SwiftElRadialRegionsCollection MasterCollection { get; set; }

        private string m_name = "RadialRegion";
        private string m_nameHidden = "RadialRegion";

        public SwiftElRadialRegion()
        {
        }

        /// <summary>
        /// A copy of the names, radius and points (as new points); the copy belongs to no collection.
        /// </summary>
        public SwiftElRadialRegion(SwiftElRadialRegion radialRegion)
        {
            m_name = radialRegion.Name;
            m_nameHidden = radialRegion.NameHiddenForUser;
            m_radius = radialRegion.Radius;
            if (radialRegion.CenterPoint != null)
                CenterPoint = new SwiftGeoPoint(radialRegion.CenterPoint);
            if (radialRegion.LocationDevExpress != null)
                LocationDevExpress = new SwiftGeoPoint(radialRegion.LocationDevExpress);
        }

        /// <summary>
        /// Имя радиального региона в строгой нотации.
        /// </summary>
        [XmlAttribute]
        public string Name
        {
            get => m_name;
            set
            {
                // Null is ignored; the equality check prevents repeated notifications for the same
                // name.
                if (!m_name.Equals(value) && value != null)
                {
                    m_name = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Name"));
                    Validated?.Invoke(this, new SwiftElValidationEventArgs(new ValidationPropertyInfo("Name", ValidateName(Name))));
                }
            }
        }

        /// <summary>
        /// The name the region editors show and rename, beside the strict Name.
        /// </summary>
        [XmlAttribute]
        public string NameHiddenForUser
        {
            get => m_nameHidden;
            set
            {
                m_nameHidden = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("NameHiddenForUser"));
            }
        }

        /// <summary>
        /// The default radius is 0.2 km.
        /// </summary>
        private double m_radius = 0.2;

        /// <summary>
        /// Точка, являющаяся центром круга, на плоскости в градусах.
        /// </summary>
        [XmlElement(ElementName = "SwiftGeoPoint")]
        public SwiftGeoPoint CenterPoint { get; set; }

        /// <summary>
        /// Радиус в километрах.
        /// </summary>
        public double Radius
        {
            get => m_radius;
            set
            {
                // Values outside the open range from 0 to 65535 are dropped silently, with no
                // notification or validation result.
                if (value > 0 && value < 65535)
                {
                    m_radius = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Radius"));
                }
            }
        }

        /// <summary>
        /// Местоположение центра круга из SwiftDevExpress.
        /// </summary>
        [XmlElement(ElementName = "Location")]
        public SwiftGeoPoint LocationDevExpress { get; set; }

        private ValidationPropertyInfo ValidateName(string strongName)
        {
            var res = strongName.ValidateNameId();
            if (!res.IsValidly)
                return new ValidationPropertyInfo("Name", res);

            // A region not in a collection cannot have its name checked for uniqueness, so it is
            // reported as invalid.
            if (MasterCollection == null)
                return new ValidationPropertyInfo("Name", ValidationResults.Invalid,
                    Properties.Resources.Validation_ParentIsNull);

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
            // Only the name is validated; CenterPoint may be null and is not checked here.
            var vr = new ValidationObjectInfo(this, ValidationResults.NotValidated);
            vr.NestedValidation(new ValidationPropertyInfo("Name", ValidateName(Name)));
            return vr;
        }
        #region Overrides.

        public override string ToString() => Name;

        #endregion
    }
}
