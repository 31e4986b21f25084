/*
 * Kinds of flight operation timestamp, numbered 1 to 17: actual, estimated, forced, scheduled and
 * other movement times. No member has the value 0, so an unassigned OpTimeType field or
 * default(OpTimeType) holds a value that matches no name.
 */
namespace MelnoRia.Services.DllCode.MobileServiceAbstractions.Enumerations
{
    public enum OpTimeType
    {
        ActualTouchDownTime = 1,
        ActualOnBlockTime = 2,
        ActualOffBlockTime = 3,
        AirborneTime = 4,
        CrewReportTime = 5,
        EstimatedTouchDownTime = 6,
        EstimatedOnBlockTime = 7,
        EstimatedDepartureTime = 8,
        EstimatedTakeOffTime = 9,
        ForcedTouchDownTime = 10,
        ForcedReturnOnBlockTime = 11,
        MovementAfterPushBackTime = 12,
        NextInformationTime = 13,
        ReclearanceTime = 14,
        ReturnToRampTime = 15,
        ScheduledDepartureTime = 16,
        ScheduledArrivalTime = 17,
    }
}
