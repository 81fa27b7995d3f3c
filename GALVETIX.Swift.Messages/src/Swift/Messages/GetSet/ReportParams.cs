using System.Text;
using GALVETIX.Swift.Messages.Swift.Data;

namespace GALVETIX.Swift.Messages.Swift.Messages.GetSet
{
    /// <summary>
    /// Report settings of a tracker: which GPS elements a report carries, how often reports go out
    /// and the thresholds that trigger them. A field left null is not set.
    /// </summary>
    public class ReportParams
    {
        /// <summary>
        /// Only Action is required; every other field stays null until assigned.
        /// </summary>
        public ReportParams(ReportParamsAction action)
        {
            Action = action;
        }

        public ReportParamsAction Action { get; set; }

        public GPSElements? GPSElements { get; set; }
        /// <summary>
        /// The numeric fields are ushort, so each is limited to 0..65535.
        /// </summary>
        public ushort? ReportPeriod { get; set; }
        public ushort? MinDeltaPosForTransferReport { get; set; }
        public ushort? MinDeltaPosForAddReport { get; set; }
        public ushort? MinDeltaPosForSave { get; set; }
        public ushort? MinSpeedForTransferReport { get; set; }
        public ushort? MaxParkingTimeForTransferReport { get; set; }
        public ushort? RetransmitDelay { get; set; }
        public ushort? RetransmitCount { get; set; }
        public ushort? MinDirectionDeltaForAddReport { get; set; }

        /// <summary>
        /// Unset fields print empty, e.g. a null ReportPeriod gives "ReportPeriod: ;".
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.AppendFormat("Action: {0}; GPSElements: {1}; ReportPeriod: {2}; ", Action, GPSElements, ReportPeriod);
            sb.AppendFormat("MinDeltaPos (transfer/add/save): {0}/{1}/{2}; ", MinDeltaPosForTransferReport, MinDeltaPosForAddReport, MinDeltaPosForSave);
            sb.AppendFormat("MinSpeedForTransferReport: {0}; MaxParkingTimeForTransferReport: {1}; ", MinSpeedForTransferReport, MaxParkingTimeForTransferReport);
            sb.AppendFormat("Retransmit (delay/count): {0}/{1}; MinDirectionDeltaForAddReport: {2}", RetransmitDelay, RetransmitCount, MinDirectionDeltaForAddReport);
            return sb.ToString();
        }
    }
}
