/*
 * Journey direction values, with None as zero and two round-trip ends.
 */
namespace MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations
{
    public enum InboundOutbound
    {
        None = 0,
        Inbound = 1,
        Outbound = 2,
        Both = 3,
        RoundFrom = 4,
        RoundTo = 5,
    }
}
