namespace MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations
{
    /// <summary>
    /// How a journey is flown, and the filters of a flight search.
    /// </summary>
    public enum FlightType
    {
        None,
        NonStop,
        Through,
        Direct,
        Connect,
        Connecting,
        StreamLine,
        FareSelect,
        FromCache,
        OnlyPribeNia
    }
}
