using System.IO;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Extentions.UserDataManagement;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Modules.Functions;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.Validation;

namespace GALVETIX.Swift.EL.Modules.Ergonomic
{
    /// <summary>
    /// This function is a wrapper function of the <see cref="SwiftElExtFuncSetVariable"/>
    /// The function sets the value of the Pui locker variable, thus lock or unlock the Pui.
    /// </summary>
    [ElGroup(ElGroup.CpsWrappers, ElGroup.CpsWrappersActions)]
    [XmlType(TypeName = "LockPui")]
    public class SwiftElExtFuncLockPui : Functions.SwiftElModuleFunction
    {
        private bool m_isActive;
        /// <summary>
        /// This property controls if a Pui press can change the behavior of the Pui or not.
        /// </summary>
        [XmlAttribute]
        public bool IsActive
        {
            get { return m_isActive; }
            set
            {
                // An unchanged value raises no change notification.
                if (m_isActive == value) return;
                m_isActive = value;
                OnPropertyChanged(nameof(IsActive));
            }
        }

        /// <inheritdoc cref="GALVETIX.Swift.EL.Objects.SwiftElPersistence"/>
        public override void RenderParameters(Stream stream)
        {
            // Rendering writes the parameters of an equivalent set-variable function rather than
            // its own.
            var cfg = this.GetConfiguration();
            // The locker variable must exist before the indexer below reads it, so the module is
            // included on demand.
            SwiftElPuiLockerModule.Initialize(cfg);
            var setVar = cfg.GlobalVariables[SwiftElPuiLockerModule.VariableName].ElFunSet(m_isActive);
            // The temporary function takes this function's parent so it renders in the same
            // context.
            setVar.SetParent(GetParent());
            setVar.RenderParameters(stream);
        }

        internal override SwiftElFunction ElFunExecute(SwiftElConfiguration cfg)
        {
            // Also includes the locker module on demand, since the indexer requires the variable
            // to exist.
            SwiftElPuiLockerModule.Initialize(cfg);
            return cfg.GlobalVariables[SwiftElPuiLockerModule.VariableName].ElFunSet(m_isActive);
        }
    }
}
