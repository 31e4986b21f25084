namespace Quabevik.MelnoRia.Services.Models
{
    /// <summary>
    /// A currency of the airline API, cached in the local database.
    /// </summary>
    public class GoCurrency
    {
        public string currencyCode { get; set; }

        public string name { get; set; }

        public string symbol { get; set; }
    }
}
