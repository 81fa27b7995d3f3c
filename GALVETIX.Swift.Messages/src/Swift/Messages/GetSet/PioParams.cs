using System.Text;
using GALVETIX.Swift.Messages.Swift.Data;

namespace GALVETIX.Swift.Messages.Swift.Messages.GetSet
{
    /// <summary>
    /// Input and output event masks of a tracker: which pin going on or off makes an extra
    /// transfer, a transfer or an entry in the report (the fields of PioParamsMask). A mask left
    /// null is not set.
    /// </summary>
    public class PioParams
    {
        /// <summary>
        /// Only Action is required.
        /// </summary>
        public PioParams(ActionMask action)
        {
            Action = action;
        }

        public ActionMask Action { get; set; }

        /// <summary>
        /// Each group of three is ordered ex-transfer, transfer, report, as ToString prints them.
        /// </summary>
        public SwiftInputPins? InputEventForExTransferMask { get; set; }
        public SwiftInputPins? InputEventForTransferMask { get; set; }
        public SwiftInputPins? InputEventForIncToReportMask { get; set; }
        public SwiftInputPins? InputOffEventForExTransferMask { get; set; }
        public SwiftInputPins? InputOffEventForTransferMask { get; set; }
        public SwiftInputPins? InputOffEventForIncToReportMask { get; set; }
        public SwiftOutputPins? OutputEventForExTransferMask { get; set; }
        public SwiftOutputPins? OutputEventForTransferMask { get; set; }
        public SwiftOutputPins? OutputEventForIncToReportMask { get; set; }
        public SwiftOutputPins? OutputOffEventForExTransferMask { get; set; }
        public SwiftOutputPins? OutputOffEventForTransferMask { get; set; }
        public SwiftOutputPins? OutputOffEventForIncToReportMask { get; set; }

        /// <summary>
        /// A null mask prints as empty, so a group with nothing set shows "//".
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.AppendFormat("Action: {0}; ", Action);
            sb.AppendFormat("Input on (ex/transfer/report): {0}/{1}/{2}; ", InputEventForExTransferMask, InputEventForTransferMask, InputEventForIncToReportMask);
            sb.AppendFormat("Input off: {0}/{1}/{2}; ", InputOffEventForExTransferMask, InputOffEventForTransferMask, InputOffEventForIncToReportMask);
            sb.AppendFormat("Output on: {0}/{1}/{2}; ", OutputEventForExTransferMask, OutputEventForTransferMask, OutputEventForIncToReportMask);
            sb.AppendFormat("Output off: {0}/{1}/{2}", OutputOffEventForExTransferMask, OutputOffEventForTransferMask, OutputOffEventForIncToReportMask);
            return sb.ToString();
        }
    }
}
