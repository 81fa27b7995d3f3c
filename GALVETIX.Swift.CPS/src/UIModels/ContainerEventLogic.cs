using GALVETIX.Swift.CPS.Models;
using GALVETIX.Swift.DeviceConnectors;
using GALVETIX.Swift.EL.Objects;

namespace GALVETIX.Swift.CPS.UIModels
{
    /// <summary>
    /// контейнер, через который mvvm-конвертер работает с объектами EL и считывает/отображает состояние ПО
    /// Суть контейнера в возможности подмены правил EL во время работы ПО
    /// EL + Rules формируется на load и передается в компоненты ПО
    /// вызов стартового окна - ReloadLogic вызывает конвертер, и перезагружает правила, далее это показывается всем компонентам ПО
    /// </summary>
    public class ContainerEventLogic
    {
        private string file = string.Empty;
        /// <summary>
        /// Параметры для контроллера EL
        /// </summary>
        private SwiftElConfiguration logicConfig;
        /// <summary>
        /// Параметры для контроллера Rules
        /// </summary>
        private Root ruleConfig;
        private SwiftDevice deviceInfo;

        public string FileName
        {
            get { return file; }
            set { file = value; }
        }

        public SwiftElConfiguration LogicConfig
        {
            get { return logicConfig; }
            set { logicConfig = value; }
        }
           

        public Root RuleConfig
        {
            get { return ruleConfig; }
            set { ruleConfig = value; }
        }

        public SwiftDevice DeviceInfo
        {
            get { return deviceInfo; }
            set { deviceInfo = value; }
        }



        /// <summary>
        /// Replaces both configurations together, so the EL and rule settings always come from the
        /// same load.
        /// </summary>
        public void SetConfig(SwiftElConfiguration _logicConfig, Root _ruleConfig) 
        {
            this.logicConfig = _logicConfig;
            this.ruleConfig = _ruleConfig;
        }
      
    }
}
