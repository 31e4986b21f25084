namespace MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations
{
    /// <summary>
    /// Overbooking state of a passenger segment.
    /// </summary>
    public enum OverbookIndicatorTypes
    {
        None,
        Overbooked,
        OverbookedWithCheckIn
    }
}
