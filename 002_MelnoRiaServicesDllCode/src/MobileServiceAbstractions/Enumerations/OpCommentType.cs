/*
 * Categories of operational comment, with Default as zero and a manual and a non-manual override
 * kind.
 */
namespace MelnoRia.Services.DllCode.MobileServiceAbstractions.Enumerations
{
    public enum OpCommentType
    {
        Default = 0,
        Reservation = 1,
        Operation = 2,
        PitLoad = 3,
        Irop = 4,
        AppsOverride = 5,
        ManualAppsOverride = 6,
    }
}
