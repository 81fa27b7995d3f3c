/*
 * Parses the payload of an incoming LogicalGroupsManagement request, constructed with message type
 * 0. ParsePayload reads one byte into UserVariable1 as the operation code, then a Uintvar-packed
 * value into UserVariable2 as the group bit mask. The core module's assign and unassign handlers
 * read exactly these two variables, so the constants and the read order must match both those
 * handlers and the wire layout.
 */
using System.Xml.Serialization;

using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Enums.GlobalVariable;
using GALVETIX.Swift.EL.Functions.PackDataFunctions;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.ElContainers;
using GALVETIX.Swift.EL.Objects.Validation;

namespace GALVETIX.Swift.EL.Modules.AppProtocols.LogicalGroups
{
	[ElGroup(ElGroup.Messages, ElGroup.RalrenexMessages)]
	[XmlType("LogicalGroupsManagementRequest")]
	public class SwiftElLogicalGroupsManagementRequest : SwiftElAppMixedTokensIncMessage
	{
		#region Consts
		internal const TGlobalRWVariable OperationType = TGlobalRWVariable.UserVariable1;
		internal const TGlobalRWVariable Groups = TGlobalRWVariable.UserVariable2;
		#endregion

		#region .ctor
		public SwiftElLogicalGroupsManagementRequest()
			: base(SwiftElAppProtocols.LogicalGroupsManagement, 0)
		{ }
		#endregion

		protected override void ParsePayload(SwiftElConfiguration cfg, SwiftElHandler parserHandler)
		{
			parserHandler.SwiftFuns.Add(OperationType.ElFuncReadFromRx(TPackAlgorithm.Byte));
			parserHandler.SwiftFuns.Add(Groups.ElFuncReadFromRx(TPackAlgorithm.Uintvar));
		}
	}
}
