namespace MelnoRia.Services.DllCode.Models.ECommerceObjects
{
    /// <summary>
    /// Fee lookup settings.
    /// </summary>
    public static class Settings
    {
        /// <summary>
        /// The validating carrier's code passed with fee lookups (unset: none).
        /// </summary>
        public static string ValueCarrier { get; set; }
    }
}
