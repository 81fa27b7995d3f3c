/*
 * Emits a Neon status report as a debug trace event. The constructor creates the five value
 * parameters and parents them to this function. RenderParameters then writes a fixed sequence of
 * sub-functions to the stream: allocate a buffer, append a tag and the fields, resize, and trace.
 */
using System.IO;
using System.Xml.Serialization;

using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Enums.GlobalVariable;
using GALVETIX.Swift.EL.Enums.SwiftEvents;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Functions.DataArrayFunctions;
using GALVETIX.Swift.EL.Functions.PackDataFunctions;
using GALVETIX.Swift.EL.Functions.TreceEventFunctions;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.Validation;

namespace GALVETIX.Swift.EL.Modules.AppProtocols.Neon
{
	[ElGroup(ElGroup.Messages, ElGroup.OtherMessages)]
	[XmlType("NeonReport")]
	public class SwiftElNeonReportMessage : SwiftElFunction
	{
		public SwiftElNeonReportMessage()
		{
			TransactionId = new SwiftElParam {OwnerPropertyName = "TransactionId"};
			TransactionId.SetParent(this);

			State = new SwiftElParam {OwnerPropertyName = "State"};
			State.SetParent(this);

			FileNumber = new SwiftElParam { OwnerPropertyName = "FileNumber" };
			FileNumber.SetParent(this);

			PlayNum = new SwiftElParam { OwnerPropertyName = "PlayNum" };
			PlayNum.SetParent(this);

			Faults = new SwiftElParam { OwnerPropertyName = "Faults" };
			Faults.SetParent(this);
		}

		public SwiftElParam TransactionId { get; set; }
		public SwiftElParam State { get; set; }
		public SwiftElParam FileNumber { get; set; }
		public SwiftElParam PlayNum { get; set; }
		public SwiftElParam Faults { get; set; }

		[XmlAttribute]
		public TControl SendPriority { get; set; }

		public override void RenderParameters(Stream stream)
		{
			// The buffer must exist before anything is appended, so allocation comes first.
			var alloc = new SwiftElFuncAllocDataBufMaxLen();
			alloc.RenderParameters(stream);

			// Tag 24 is written with the stream function's default packing, since no Algorithm is
			// set.
			var tagReportToDebug = new SwiftElFuncToTxDataStream { Variable = (SwiftElParam)24u }; //Report tag
			tagReportToDebug.SetParent(this);
			tagReportToDebug.RenderParameters(stream);

			// Fields follow the tag in this order: TransactionId, State and FileNumber as single
			// bytes, PlayNum as two big-endian bytes, then Faults as one byte, six field bytes in
			// all.
			var neonReportToDebug1 = new SwiftElFuncToTxDataStream { Variable = TransactionId, Algorithm = TPackAlgorithm.Byte };
			neonReportToDebug1.SetParent(this);
			neonReportToDebug1.RenderParameters(stream);

			var neonReportToDebug2 = new SwiftElFuncToTxDataStream { Variable = State, Algorithm = TPackAlgorithm.Byte };
			neonReportToDebug2.SetParent(this);
			neonReportToDebug2.RenderParameters(stream);

			var neonReportToDebug3 = new SwiftElFuncToTxDataStream { Variable = FileNumber, Algorithm = TPackAlgorithm.Byte };
			neonReportToDebug3.SetParent(this);
			neonReportToDebug3.RenderParameters(stream);

			var neonReportToDebug4 = new SwiftElFuncToTxDataStream { Variable = PlayNum, Algorithm = TPackAlgorithm.BeUInt16 };
			neonReportToDebug4.SetParent(this);
			neonReportToDebug4.RenderParameters(stream);

			var neonReportToDebug5 = new SwiftElFuncToTxDataStream { Variable = Faults, Algorithm = TPackAlgorithm.Byte };
			neonReportToDebug5.SetParent(this);
			neonReportToDebug5.RenderParameters(stream);

			// Resizes the buffer after all writes and before the trace event consumes it.
			var resize = new SwiftElFuncResizeDataBuf();
			resize.RenderParameters(stream);

			// Traced as a variable-length debug event added to the report, the same event kind
			// that the logical-groups report handler uses.
			var sendFun = new SwiftElFuncTraceEvent
			{
				Event = TEvent.VarLenDebugData,
				Control = TControl.AddToReport
			};
			sendFun.RenderParameters(stream);
		}
	}
}
