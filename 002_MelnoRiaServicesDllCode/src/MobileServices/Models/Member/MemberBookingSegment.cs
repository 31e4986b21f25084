namespace MelnoRia.Services.DllCode.MobileServices.Models.Member
{
    /// <summary>
    /// MemberBookingSegment
    /// </summary>
    public class MemberBookingSegment
    {
    }
}
