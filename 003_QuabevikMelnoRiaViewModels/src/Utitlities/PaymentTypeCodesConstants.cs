/*
 * Two-letter string codes for payment methods, kept as constants so every caller compares against
 * and sends the same fixed values.
 */
namespace Quabevik.MelnoRia.ViewModels.Utitlities
{
    public class PaymentTypeCodesConstants
    {

        /// <summary>
        /// Because these are const, their values are copied into each calling assembly at compile
        /// time, so a changed code reaches a caller only after that caller is rebuilt.
        /// </summary>
        public const string ACTION_TYPE_NET_BANKING = "NB";
        public const string ACTION_TYPE_VISA_ONE = "VC";
        public const string ACTION_TYPE_MASTERCARD_ONE = "MA";
        public const string ACTION_TYPE_AMERICANEXPRESS_ONE = "A1";
        public const string ACTION_TYPE_PAYTM = "PW";
        public const string ACTION_TYPE_CASH = "CA";
        public const string ACTION_TYPE_PAYTMCREDIT = "PC";
        public const string ACTION_TYPE_RUPAY = "RC";
        public const string ACTION_TYPE_UPI = "UI";
        public const string ACTION_TYPE_Lazy_PAY = "LZ";


    }
}
