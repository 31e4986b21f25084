/*
 * How a seat is restricted, with Undefined as the zero default.
 */
namespace MelnoRia.Services.DllCode.MobileServiceAbstractions.Enumerations
{
    public enum SeatRestriction
    {
        Undefined = 0,
        AlwaysAllowed = 1,
        DefaultAllowed = 2,
        DefaultRestricted = 3,
    }
}
