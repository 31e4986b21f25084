namespace MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations
{
    /// <summary>
    /// State of a booking in the reservation system.
    /// </summary>
    public enum BookingStatus
    {
        Default,
        Hold,
        Confirmed,
        Closed,
        HoldCanceled,
        PendingArchive,
        Archived
    }
}
