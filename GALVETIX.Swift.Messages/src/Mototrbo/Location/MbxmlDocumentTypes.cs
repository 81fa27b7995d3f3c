/*
 * Byte codes for the first byte of an LRRP document. Each request, answer or report kind has a
 * paired NoConst code one higher. TriggeredLocationReportNoConst renders with code 13.
 */
namespace GALVETIX.Swift.Messages.Mototrbo.Location
{
    public enum MbxmlDocumentTypes : byte
    {
        ImmediateLocationRequest = 4,
        ImmediateLocationRequestNoConst = 5,
        ImmediateLocationReport = 6,
        ImmediateLocationReportNoConst = 7,
        TriggeredLocationStartRequest = 8,
        TriggeredLocationStartRequestNoConst = 9,
        TriggeredLocationStartAnswer = 10,
        TriggeredLocationStartAnswerNoConst = 11,
        TriggeredLocationReport = 12,
        TriggeredLocationReportNoConst = 13,
        TriggeredLocationStopRequest = 14,
        TriggeredLocationStopRequestNoConst = 15,
        TriggeredLocationStopAnswer = 16,
        TriggeredLocationStopAnswerNoConst = 17,
        UnsolicitedLocationReport = 18,
        UnsolicitedLocationReportNoConst = 19
    }
}
