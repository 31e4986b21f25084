/*
 * Passenger type codes as string constants; the INFANT constant holds "INF", not its own name.
 */
namespace MelnoRia.Services.DllCode.MobileServiceAbstractions.Utilities
{
    public static class PaxTypes
    {
        public const string ADT = "ADT";
        public const string CHD = "CHD";
        public const string INFANT = "INF";
    }
}
