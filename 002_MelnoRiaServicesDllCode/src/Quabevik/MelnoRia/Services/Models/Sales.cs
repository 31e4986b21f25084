namespace Quabevik.MelnoRia.Services.Models
{
    /// <summary>
    /// Where a booking was sold.
    /// </summary>
    public class Sales
    {
        public SaleSource source { get; set; }
    }

    /// <summary>
    /// The domain and organization a booking was sold through.
    /// </summary>
    public class SaleSource
    {
        public string domainCode { get; set; }

        public string organizationCode { get; set; }
    }
}
