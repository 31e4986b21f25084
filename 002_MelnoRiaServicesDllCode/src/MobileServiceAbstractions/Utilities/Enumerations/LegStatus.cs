namespace MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations
{
    /// <summary>
    /// Operating state of a leg.
    /// </summary>
    public enum LegStatus
    {
        Normal,
        Closed,
        Cancel,
        Suspended,
        CheckedIn,
        CancelByAirline,
        ChangedByAirlineSchedule,
        Pending_Flight_Cancel,
        Flight_Cancelled
    }
}
