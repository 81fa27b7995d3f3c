/*
 * Stands in for a delayed module call. When it is included into a configuration, it checks that
 * the named module exists and replaces itself with a function that runs a pool handler of the same
 * name after MilisecondsDelay. The name is checked against the configuration's modules in two
 * places: each time ModuleName is set, and again in Validate. The configuration is reached through
 * TryGetConfiguration.
 */
using System.Linq;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.Exceptions.RenderExceptions;
using GALVETIX.Swift.EL.Objects.Validation;

namespace GALVETIX.Swift.EL.Modules
{
    /// <summary>
    /// Функция выполнения команд отложенно.
    /// </summary>
    [XmlType(TypeName = "Deffered_Module_Execute")]
    public class SwiftElFuncDefferedExecuteModule : SwiftElModuleFunction
    {
        /// <summary>
        /// Holds the module's strong name, "TypeName.Name", or the bare type name for an unnamed
        /// module, because IncludeInternal compares it with StrongName. It stays empty until
        /// ModuleName is set.
        /// </summary>
        string m_moduleName = string.Empty;

        /// <summary>
        ///  Конструктор по умолчанию.
        /// </summary>
        public SwiftElFuncDefferedExecuteModule() : base() { }

        /// <summary>
        /// Имя команды.
        /// </summary>
        [XmlAttribute]
        public string ModuleName
        {
            get => m_moduleName;
            set
            {
                m_moduleName = value;
                OnPropertyChanged("ModuleName");
                // Every set re-validates, even when the value is unchanged, so listeners get a
                // fresh result after each assignment.
                OnValidated(ValidateModuleName());
            }
        }

        uint m_milisecondsDelay;

        /// <summary>
        /// Задержка в милисекундах.
        /// Максимальное значение 4294967295 ms ~ 1193 hours.
        /// </summary>
        [XmlAttribute(AttributeName = "Delay")]
        public uint MilisecondsDelay
        {
            get => m_milisecondsDelay;
            set { m_milisecondsDelay = value; OnPropertyChanged("MilisecondsDelay"); }
        }

        /// <summary>
        /// Runs two steps in order: reach the owning configuration, then ask its module collection
        /// to validate the name. The first failing step's info is wrapped under "ModuleName"; only
        /// when both pass does it return Success with no message.
        /// </summary>
        ValidationPropertyInfo ValidateModuleName()
        {
            SwiftElConfiguration cfg;
            var vi = this.TryGetConfiguration(out cfg);
            if (vi.IsValidly)
            {
                vi = cfg.Modules.ValidateItem(m_moduleName);
                if (vi.IsValidly)
                    return new ValidationPropertyInfo("ModuleName", ValidationResults.Success, null);
            }

            return new ValidationPropertyInfo("ModuleName", vi);
        }

        /// <summary>
        /// Валидация объекта.
        /// </summary>
        /// <returns>Объект с информацией о результирующем состоянии и ошибках валидации.</returns>
        public override ValidationObjectInfo Validate()
        {
            var voi = base.Validate();
            voi.NestedValidation(ValidateModuleName());
            return voi;
        }

        internal override SwiftElFunction IncludeInternal(SwiftElConfiguration cfg)
        {
            // The lookup compares the stored name with each module's StrongName. A plain module
            // name without its type prefix is therefore not found, and rendering fails with
            // WrongReferenceRenderException.
            if (cfg.Modules.FirstOrDefault(m => m.StrongName == m_moduleName) == null)
                throw new WrongReferenceRenderException($"Module \"{m_moduleName}\" not found");

            // The replacement names the handler by the same string as the module and copies the
            // delay unchanged, for example 1500 stays 1500 ms.
            return new SwiftElFuncOverridingDefferedExecutionHandlerFromPool()
            {
                HandlerName = m_moduleName,
                MilisecondsDelay = m_milisecondsDelay
            };
        }
    }
}
