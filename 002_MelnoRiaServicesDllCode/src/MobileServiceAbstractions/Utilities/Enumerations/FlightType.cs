namespace MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations
{
    /// <summary>
    /// How a journey is flown, and the filters of a flight search. The airline's names of the results' groups are
    /// other names of the kinds of journey: its own non-stop flights, direct (through) flights and connections.
    /// </summary>
    public enum FlightType
    {
        None,
        NonStop,
        Through,
        Direct,
        Connect,
        Connecting,
        FromCache,
        StreamLine = Connecting,
        FareSelect = Direct,
        OnlyPribeNia = NonStop
    }
}
