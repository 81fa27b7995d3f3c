using GALVETIX.Swift.EL.Modules.Transport;
using GALVETIX.Swift.EL.Objects;

namespace GALVETIX.Swift.CPS.Views.ElBaseModeViews
{
    /// <summary>
    /// Communicator page: the event logic's communicator module (SwiftElReportReceiverModule,
    /// type name ReportReceiver, under the title the rule helper gives it), put into the
    /// configuration's modules or taken out, with its settings.
    /// </summary>
    public class CommunicatorModuleControl : ElModulesPage
    {
        public CommunicatorModuleControl(SwiftElConfiguration configuration)
            : base(configuration, Properties.Resources.txtCommunicatorModuleTitle, typeof(SwiftElReportReceiverModule))
        {
        }
    }
}
