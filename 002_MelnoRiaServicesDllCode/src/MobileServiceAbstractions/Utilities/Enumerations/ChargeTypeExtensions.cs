using System;

namespace MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations
{
    /// <summary>
    /// The reservation API's models carry a charge's type as text, either its number ("6") or its
    /// name ("TravelFee").
    /// </summary>
    public static class ChargeTypeExtensions
    {
        /// <summary>
        /// The charge type the text stands for, or null when it names none.
        /// </summary>
        public static ChargeType? ToChargeType(this string type)
        {
            return Enum.TryParse(type, true, out ChargeType chargeType) ? chargeType : (ChargeType?)null;
        }
    }
}
