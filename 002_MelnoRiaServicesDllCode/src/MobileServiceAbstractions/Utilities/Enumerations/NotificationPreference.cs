namespace MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations
{
    /// <summary>
    /// Whether and how the booking contact takes marketing messages.
    /// </summary>
    public enum NotificationPreference
    {
        None,
        Email,
        IncludeMe,
        ExcludeMe
    }
}
