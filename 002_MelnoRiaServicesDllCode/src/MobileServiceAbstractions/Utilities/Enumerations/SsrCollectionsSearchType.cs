namespace MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations
{
    /// <summary>
    /// Whether an availability search asks for the SSRs offered with the flights.
    /// </summary>
    public enum SsrCollectionsSearchType
    {
        WithOutSsrs,
        WithSsrs
    }
}
