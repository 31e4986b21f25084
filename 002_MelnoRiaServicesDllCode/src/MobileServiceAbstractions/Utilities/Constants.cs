using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.MobileServiceAbstractions.Utilities
{
    public class Constants
    {
        public const string ApplicationName = "dotRez-Mobile";
        public const string DefaultDomainCode = "WWW";
        /// <summary>
        /// Barcode scanning defaults to the Aztec format unless a caller picks another.
        /// </summary>
        public const ZXing.BarcodeFormat Default_Barcode_Format = ZXing.BarcodeFormat.AZTEC;
    }
}
