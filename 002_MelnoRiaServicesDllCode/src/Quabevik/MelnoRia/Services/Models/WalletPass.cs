namespace Quabevik.MelnoRia.Services.Models
{
    /// <summary>
    /// A boarding pass for the phone wallet: the pass data and its signed barcode.
    /// </summary>
    public class WalletPass
    {
        /// <summary>
        /// The .pkpass file (sent base64-encoded in the JSON).
        /// </summary>
        public byte[] data { get; set; }

        public string SignedBarcodeData { get; set; }

        public string FullNameSlashStyle { get; set; }
    }
}
