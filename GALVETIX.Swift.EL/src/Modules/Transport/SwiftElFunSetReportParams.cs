/*
 * Module function that applies a named report settings module. Validation checks that a
 * configuration is reachable and that the name resolves to an item in it. Rendering finds the
 * SwiftElReportSettingsModule with that Name and turns this function into a deferred call of that
 * module's entry-point handler.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.Exceptions.RenderExceptions;
using GALVETIX.Swift.EL.Objects.Validation;

namespace GALVETIX.Swift.EL.Modules.Transport
{
    [XmlType(TypeName = "SetReportParams")]
    public class SwiftElFunSetReportParams : SwiftElModuleFunction
    {
        string m_reportParams;

        /// <summary>
        /// Набор настроек метода Report
        /// </summary>
        [XmlAttribute]
        public string ReportParams
        {
            get
            {
                return m_reportParams;
            }
            set
            {
                if (m_reportParams != value)
                {
                    m_reportParams = value;
                    OnPropertyChanged("ReportParams");
                }
            }
        }

        ValidationPropertyInfo ValidateReportParams()
        {
            SwiftElConfiguration cfg;

            var res = this.TryGetConfiguration(out cfg);
            if (res.IsValidly)
            {
                // The item key joins the settings module type and the referenced name; for
                // ReportParams "Night" it is "<SetReportSettings>.Night".
                string reportParams = string.Format("{0}.{1}", SwiftElReportSettingsModule.SetReportSettings, ReportParams);
                res = cfg.Modules.ValidateItem(reportParams);
                if (res.IsValidly)
                {
                    return new ValidationPropertyInfo("ReportParams", ValidationResults.Success, null);
                }
            }

            // Reached on either failure, so the result carries whichever step failed: the
            // configuration lookup or the item check.
            return new ValidationPropertyInfo("ReportParams", res);
        }

        public override ValidationObjectInfo Validate()
        {
            ValidationObjectInfo  info = base.Validate();

            info.NestedValidation(this.ValidateReportParams());

            return info;
        }

        internal override SwiftElFunction IncludeInternal(SwiftElConfiguration cfg)
        {
            // Both type and Name must match; a module of another type with the same name is not
            // used.
            SwiftElReportSettingsModule settingsModule = (SwiftElReportSettingsModule)cfg.Modules.FirstOrDefault(m => (m is SwiftElReportSettingsModule) && (m.Name == this.ReportParams));
            if (settingsModule == null)
            {
                throw new WrongReferenceRenderException(string.Format("Module \"{0}\" not found", this.ReportParams));
            }

            // Schedules the settings module's pool handler, found through its EntryPoint, with a 1
            // ms delay.
            return new SwiftElFuncOverridingDefferedExecutionHandlerFromPool
            {
                HandlerName = settingsModule.EntryPoint,
                MilisecondsDelay = 1
            };
        }

    }
}
