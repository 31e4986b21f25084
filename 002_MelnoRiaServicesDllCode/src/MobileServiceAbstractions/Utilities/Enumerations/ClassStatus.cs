namespace MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations
{
    /// <summary>
    /// Sale state of a class of service.
    /// </summary>
    public enum ClassStatus
    {
        Active,
        InActive,
        AvailableForPriorityCheckIn
    }
}
