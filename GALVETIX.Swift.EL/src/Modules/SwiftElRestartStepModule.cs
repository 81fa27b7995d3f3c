using System.Xml.Serialization;

namespace GALVETIX.Swift.EL.Modules
{
    /// <summary>
    /// The kind of timeline step that the rule editor lists as "restart" beside the plain time
    /// step. It adds nothing to a time step.
    /// </summary>
    [XmlType("RestartStep")]
    public class SwiftElRestartStepModule : SwiftElTimeStepMoule
    {
    }
}
