namespace MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations
{
    /// <summary>
    /// Sale state of a fare.
    /// </summary>
    public enum FareStatus
    {
        Default,
        SameDayStandBy,
        FareOverrideConfirming,
        FareOverrideConfirmed
    }
}
