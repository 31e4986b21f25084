/*
 * Nesting kinds as int values 0 to 3, with Default as zero.
 */
namespace MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations
{
    public enum NestType
    {
        Default = 0,
        Net = 1,
        Serial = 2,
        OneBooking = 3,
    }
}
