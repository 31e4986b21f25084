namespace MelnoRia.Services.DllCode.MobileServiceAbstractions.Enumerations
{
    /// <summary>
    /// The APIS status of a passenger address; no code reads a value but the default.
    /// </summary>
    public enum ApisAddressStatus
    {
        Default = 0,
    }
}
