namespace MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations
{
    /// <summary>
    /// Gender of a person; None when not given.
    /// </summary>
    public enum Gender
    {
        None,
        Male,
        Female,
        Unknown
    }
}
