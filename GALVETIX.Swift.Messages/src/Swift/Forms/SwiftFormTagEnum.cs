/*
 * Names for form tags, grouped by radio allocation and job defaults. Values are implicit from 0 in
 * declaration order, so inserting a member renumbers every member after it.
 */
namespace GALVETIX.Swift.Messages.Swift.Forms
{
    public enum SwiftFormTagEnum
    {
        // Radio Structures

        RadioAllocation,
        AllocationUser,
        AllocationPassword,


        // Job defaults

        JobTicket,
        JobPriority,
        JobAssignTo,
        JobDeadline,
        JobDeadline15Minutes,
        JobDeadline30Minutes,
        JobDeadline1Hour,
        JobDeadline1Day,
        JobDeadline1Week,
        JobDeadlineMinutes,
        JobDeadlineHours,
        JobDeadlineDays
    }
}
