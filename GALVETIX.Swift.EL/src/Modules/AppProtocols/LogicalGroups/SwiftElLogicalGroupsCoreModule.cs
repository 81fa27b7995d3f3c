/*
 * Builds logical-group membership into a configuration. A byte-packed global variable,
 * AssignedGroups, holds the group bit mask. A parser handler reads radio requests into
 * UserVariable1 (the operation) and UserVariable2 (the group mask), and pooled assign or unassign
 * handlers then update the stored mask. A received-data handler runs when the data source is radio
 * and the parser has executed, and it calls both pooled handlers. A status-broadcast handler
 * reports the mask on ReportSending events. IncludeInternal creates the variable first because
 * every handler refers to it.
 */
using System.Xml.Serialization;

using GALVETIX.Swift.EL.Attributes.References;
using GALVETIX.Swift.EL.Conditions.LogicalConditions;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Enums.GlobalVariable;
using GALVETIX.Swift.EL.Enums.SwiftEvents;
using GALVETIX.Swift.EL.Extentions.UserDataManagement;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Functions.PackDataFunctions;
using GALVETIX.Swift.EL.Functions.TreceEventFunctions;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.ElContainers;
using GALVETIX.Swift.EL.Objects.Validation;

namespace GALVETIX.Swift.EL.Modules.AppProtocols.LogicalGroups
{
	[XmlType("LogicalGroupsCore")]
	public class SwiftElLogicalGroupsCoreModule : SwiftElConfigurationModule
	{
		#region LogicalGroupsCore
		/// <summary>
		/// Scratch register for the unassign handler; whatever it held before is overwritten each
		/// time that handler runs.
		/// </summary>
		const TGlobalRWVariable TempRegister = TGlobalRWVariable.UserVariable4;

		#region Internal

		/// <summary>
		/// Operation codes compared against UserVariable1, which the request parser fills from the
		/// first payload byte.
		/// </summary>
		public enum GroupsOperations : byte
		{
			Assign = 1,
			Unassign,
		}

		internal const string LogicalGroupsCore = "LogicalGroupsCore";
		#endregion
		#endregion

		public override string TypeName
		{
			get { return LogicalGroupsCore; }
		}

		internal SwiftElGlobalVariable
			AssignedGroups { get; private set; }

		[GlobalVariableReference]
		public string LastTransactionId { get; set; }

		internal override SwiftElConfiguration IncludeInternal(SwiftElConfiguration cfg)
		{

			AssignedGroups = cfg.GlobalVariables.Add(CreateStrongName("AssignedGroups"), TPackAlgorithm.Byte);

			var assignHandler = get_assign_handler(cfg);
			var unassignHandler = get_unassign_handler(cfg);
			// The assign and unassign handlers are built first so that the receive handler can
			// reference them in its function list.
			get_receive_handler(cfg, assignHandler, unassignHandler);
			get_report_handler(cfg);

			return cfg;
		}

		private void get_report_handler(SwiftElConfiguration cfg)
		{
			var h = new SwiftElHandler
			{
				Name = CreateStrongName("ReportHandler"),
				SwiftConditions = {new SwiftElConditionReasonOfEvent {Reason = EventReason.ReportSending}}
			};
			new SwiftElLogicalGroupsManagementReport{ AssignedGroups = AssignedGroups }.Render(h);
			h.SwiftFuns.Add(new SwiftElFuncTraceEvent { Control = TControl.AddToReport, Event = TEvent.VarLenDebugData });

			cfg.RadioStatusBrdcstHandlers.Add(h);
		}

		/// <summary>
		/// The two pooled handlers test UserVariable1 for different codes, so at most one of them
		/// matches a given request.
		/// </summary>
		private void get_receive_handler(SwiftElConfiguration cfg, SwiftElHandler assignHandler, SwiftElHandler unassignHandler)
		{
			var parsingHandler = new SwiftElLogicalGroupsManagementRequest{TransactionId = LastTransactionId};
			var parser = parsingHandler.Parser(cfg);
			cfg.SwiftHandlersPool.Add(parser);

			var logicalGroupsCoreReceiveHandler = new SwiftElHandler
			{
				Name = CreateStrongName("Parser"),
				SwiftConditions =
				{
					new SwiftElConditionLogicalDataSource {Source = DataTransport.Radio},
					parser.ElConExecuted(),
				},
				SwiftFuns =
				{
					assignHandler.ElFunExecute(PrerequisiteToContinue.HandlerHasNotExecuted),
					unassignHandler.ElFunExecute(PrerequisiteToContinue.HandlerHasNotExecuted),
				}
			};
			cfg.SwiftReceivedDataHandlers.Add(logicalGroupsCoreReceiveHandler);
		}

		/// <summary>
		/// Clears the request's bits from the stored mask through the scratch register; e.g. stored
		/// 0b0111 with request mask 0b0010 leaves 0b0101.
		/// </summary>
		private SwiftElHandler get_unassign_handler(SwiftElConfiguration cfg)
		{
			var unassignHandler = new SwiftElHandler()
			{
				Name = CreateStrongName("unassignHandler"),
				SwiftConditions = { TGlobalRWVariable.UserVariable1.ElConEqual((SwiftElParam)(uint)GroupsOperations.Unassign) },
				SwiftFuns =
				{
					TempRegister.ElFunSet(AssignedGroups),
					TempRegister.ElFunResetBitMask(TGlobalVariable.UserVariable2),
					AssignedGroups.ElFunSet(TempRegister),
				}
			};
			cfg.SwiftHandlersPool.Add(unassignHandler);
			return unassignHandler;
		}

		/// <summary>
		/// ORs the request mask into the stored mask and writes the result back; e.g. stored 0b0101
		/// with request 0b0010 gives 0b0111, and UserVariable2 keeps the merged value afterwards.
		/// </summary>
		private SwiftElHandler get_assign_handler(SwiftElConfiguration cfg)
		{
			var assignHandler = new SwiftElHandler
			{
				Name = CreateStrongName("assignHandler"),
				SwiftConditions = { TGlobalRWVariable.UserVariable1.ElConEqual((SwiftElParam)(uint)GroupsOperations.Assign) },
				SwiftFuns =
				{
					TGlobalRWVariable.UserVariable2.ElFunOr(AssignedGroups),
					AssignedGroups.ElFunSet(TGlobalRWVariable.UserVariable2)
				}
			};
			cfg.SwiftHandlersPool.Add(assignHandler);
			return assignHandler;
		}
	}
}
