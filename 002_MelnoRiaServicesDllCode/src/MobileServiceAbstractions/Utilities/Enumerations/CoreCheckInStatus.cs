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
        Checkin,
        Available
    }
}
