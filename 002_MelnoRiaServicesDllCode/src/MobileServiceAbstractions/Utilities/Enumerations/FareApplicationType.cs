namespace MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations
{
    /// <summary>
    /// How a fare applies to a journey.
    /// </summary>
    public enum FareApplicationType
    {
        Route,
        Sector,
        Governing
    }
}
