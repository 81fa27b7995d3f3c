/*
 * Builds the outgoing LogicalGroupsManagement message that reports group membership.
 * RenderParameters appends two values to the handler's transmit stream: a constant 0, then the
 * AssignedGroups variable, which the core module sets before rendering.
 */
using GALVETIX.Swift.EL.Extentions.UserDataManagement;
using GALVETIX.Swift.EL.Functions.PackDataFunctions;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.ElContainers;

namespace GALVETIX.Swift.EL.Modules.AppProtocols.LogicalGroups
{
	public class SwiftElLogicalGroupsManagementReport : SwiftElAppOutgoingMessage
	{
		#region .ctor
		public SwiftElLogicalGroupsManagementReport()
			: base(SwiftElAppProtocols.LogicalGroupsManagement)
		{
		}
		#endregion

		public SwiftElGlobalVariable AssignedGroups { get; set; }

		protected override void RenderParameters(SwiftElHandler renderHandler)
		{
			renderHandler.SwiftFuns.Add(new SwiftElFuncToTxDataStream { Variable = (SwiftElParam)0u });
			renderHandler.SwiftFuns.Add(new SwiftElFuncToTxDataStream(){Variable = AssignedGroups});
		}	
	}
}
