namespace MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations
{
    /// <summary>
    /// Whether check-in for a journey can be done.
    /// </summary>
    public enum CoreCheckInStatus
    {
        NotYetOpen,
        Open,
        Closed,
        // The screens read the open state under these names too (a journey that can be checked in).
        Checkin = Open,
        Available = Open
    }
}
