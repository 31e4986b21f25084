namespace MelnoRia.Services.DllCode.MobileServices.Models.Member
{
    /// <summary>
    /// MemberBookingJourney
    /// </summary>
    public class MemberBookingJourney
    {
    }
}
