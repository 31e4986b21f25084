/*
 * How a flight segment is sold or run: normal, either code-share side, interline direction, or
 * passive.
 */
namespace MelnoRia.Services.DllCode.MobileServiceAbstractions.Enumerations
{
    public enum SegmentType
    {
        Normal = 0,
        CodeShareOperating = 1,
        CodeShareMarketing = 2,
        InterlineOutbound = 3,
        InterlineInbound = 4,
        Passive = 5,
    }
}
