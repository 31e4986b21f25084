namespace MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations
{
    /// <summary>
    /// Which flights a flight status search asks for.
    /// </summary>
    public enum TripInfoFlightType
    {
        All,
        NonStop,
        Through,
        Direct,
        Connect
    }
}
