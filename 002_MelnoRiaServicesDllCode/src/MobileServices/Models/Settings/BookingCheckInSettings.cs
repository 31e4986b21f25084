namespace MelnoRia.Services.DllCode.MobileServices.Models.Settings
{
    /// <summary>
    /// BookingCheckInSettings
    /// </summary>
    public class BookingCheckInSettings
    {
    }
}
