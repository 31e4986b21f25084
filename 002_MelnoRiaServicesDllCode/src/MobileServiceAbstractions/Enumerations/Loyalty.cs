/*
 * Payment modes: money, points, both, or keep the current choice.
 */
namespace MelnoRia.Services.DllCode.MobileServiceAbstractions.Enumerations
{
    public enum Loyalty
    {
        MonetaryOnly = 0,
        PointsOnly = 1,
        PointsAndMonetary = 2,
        PreserveCurrent = 3,
    }

}
