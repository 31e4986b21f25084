namespace MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations
{
    /// <summary>
    /// Departure state of a flight as flight status reports it.
    /// </summary>
    public enum DepartureStatus
    {
        Default,
        Cancelled,
        Boarding,
        SeeAgent,
        Delayed,
        Departed,
        OnTime
    }
}
