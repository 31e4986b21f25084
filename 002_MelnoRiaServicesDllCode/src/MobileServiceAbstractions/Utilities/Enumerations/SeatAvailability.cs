/*
 * Lists the states a seat can be in; values are implicit, so Unknown is 0 and is what an unset
 * field holds, and Broken is 13.
 */
namespace MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations
{
    /// <summary>
    /// Availability of one seat.
    /// </summary>
    public enum SeatAvailability
    {
        Unknown,
        Open,
        Reserved,
        Blocked,
        HeldForAnotherSession,
        HeldForThisSession,
        SoftBlocked,
        FleetBlocked,
        Unavailable,
        ReservedForPnr,
        CheckedIn,
        CannotReassign,
        Missing,
        Broken
    }
}
