namespace GALVETIX.Swift.WpfControls.Helpers
{
    using System;
    using System.Collections.ObjectModel;
    using Common.Interfaces;

    /// <summary>
    /// Используется для отображения енумов в виде локализованных значений
    /// </summary>
    public class EnumWrapper
    {
        /// <summary>
        /// Enum field
        /// </summary>
        private Enum m_value;

        /// <summary>
        /// Initializes a new instance of the <see cref="EnumWrapper"/> class.
        /// </summary>
        /// <param name="value">Установка привязки к значению енум</param>
        public EnumWrapper(Enum value)
        {
            m_value = value;
        }

        /// <summary>Gets or sets the value.</summary>
        public Enum Value
        {
            get { return m_value; }

            set { m_value = value; }
        }

        /// <summary>
        /// Числовое представление енумерации
        /// </summary>
        /// <returns>Числовое значение</returns>
        public int ToInt()
        {
            // Convert.ToInt32 throws OverflowException for enums whose underlying values do not
            // fit in Int32, such as large ulong or long members.
            return Convert.ToInt32(m_value);
        }

        /// <summary>Returns a <see cref="string"/> that represents this instance.</summary>
        /// <returns>A <see cref="string"/> that represents this instance.</returns>
        public override string ToString()
        {
            Type type = m_value.GetType();
            // The localized text is found by reflection: the first public method of EnumLocalizer
            // named Localize that has a parameter whose type full name equals this enum's type is
            // invoked statically with the value. Adding an overload for a new enum type is enough
            // for it to be shown localized.
            foreach (var methodInfo in typeof(EnumLocalizer).GetMethods())
            {
                if (methodInfo.Name == "Localize")
                {
                    foreach (var parameterInfo in methodInfo.GetParameters())
                    {
                        if (parameterInfo.ParameterType.FullName == type.FullName)
                        {
                            // A null result from Localize is skipped and the search goes on; if no
                            // overload matches or all return null, the plain enum name is shown.
                            var obj = methodInfo.Invoke(null, new object[] { m_value });
                            if (obj != null)
                            {
                                return obj.ToString();
                            }
                        }
                    }
                }
            }

            return m_value.ToString();
        }

        /// <summary>
        /// Gets the full list of found enum values
        /// </summary>
        /// <returns>Коллекция енумов</returns>
        public ObservableCollection<EnumWrapper> GetFullList()
        {
            return GetFullList(m_value);
        }

        /// <summary>
        /// Получить список енумов знасчений
        /// </summary>
        /// <param name="value">Енум</param>
        /// <returns>Коллекция енумов</returns>
        public static ObservableCollection<EnumWrapper> GetFullList(Enum value)
        {
            var enumType = value.GetType();

            return GetFullList(enumType);
        }

        /// <summary>
        /// Получить список енумов знасчений
        /// </summary>
        /// <param name="type">Тип енума</param>
        /// <returns>Коллекция енумов</returns>
        public static ObservableCollection<EnumWrapper> GetFullList(Type type)
        {
            var result = new ObservableCollection<EnumWrapper>();
            // Enum.GetValues yields values in ascending order of their underlying value, so the
            // list follows numeric order rather than declaration order. Aliased members with the
            // same value each get their own wrapper.
            foreach (var item in Enum.GetValues(type))
            {
                result.Add(new EnumWrapper((Enum)item));
            }

            return result;
        }
    }
}
