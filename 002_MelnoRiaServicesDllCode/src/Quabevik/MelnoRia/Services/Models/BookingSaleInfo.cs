namespace Quabevik.MelnoRia.Services.Models
{
    /// <summary>
    /// The retrieved booking's record locator, where it was sold and its contact.
    /// </summary>
    public class BookingSaleInfo
    {
        private static BookingSaleInfo _instance;

        public static BookingSaleInfo Instance => _instance ?? (_instance = new BookingSaleInfo());

        public string PNR { get; set; }

        public Sales SaleDetails { get; set; }

        public ContactDetailsForPopup ContactDetails { get; set; }
    }
}
