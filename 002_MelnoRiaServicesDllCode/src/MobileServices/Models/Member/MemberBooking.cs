namespace MelnoRia.Services.DllCode.MobileServices.Models.Member
{
    /// <summary>
    /// MemberBooking
    /// </summary>
    public class MemberBooking
    {
    }
}
