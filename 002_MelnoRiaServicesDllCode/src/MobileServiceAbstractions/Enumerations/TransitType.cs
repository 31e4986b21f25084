/*
 * Which end of a journey a transit applies to, as short values.
 */
namespace MelnoRia.Services.DllCode.MobileServiceAbstractions.Enumerations
{
    public enum TransitType : short
    {
        Default = 0,
        Origin = 1,
        Destination = 2,
        Both = 3,
    }
}
