using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileAbstractions.Utilities
{
    /// <summary>
    /// Discount codes a search may carry for all its passengers: senior citizen, armed forces,
    /// student and unaccompanied minor.
    /// </summary>
    public static class PassengerDiscountCode
    {
        public static readonly List<string> AllCodes = new List<string> { "SNR", "DEF", "STU", "UMNR" };
    }
}
