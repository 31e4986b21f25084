namespace MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations
{
    /// <summary>
    /// Arrival state of a flight as flight status reports it.
    /// </summary>
    public enum ArrivalStatus
    {
        Default,
        Cancelled,
        Arrived,
        SeeAgent,
        Delayed,
        OnTime
    }
}
