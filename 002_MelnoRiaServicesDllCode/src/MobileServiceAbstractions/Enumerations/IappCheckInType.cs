/*
 * Check-in permission levels, from not allowed to allowed under differing document conditions.
 */
namespace MelnoRia.Services.DllCode.MobileServiceAbstractions.Enumerations
{
    public enum IappCheckInType : short
    {
        NotAllowed = 0,
        AllowedWithVerifiedDocument = 1,
        AllowedWithDocument = 2,
        AllowedWithoutVerifiedDocument = 3,
    }
}
