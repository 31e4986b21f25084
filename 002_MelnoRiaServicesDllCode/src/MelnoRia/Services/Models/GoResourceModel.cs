namespace MelnoRia.Services.Models
{
    /// <summary>
    /// A resource setting of the airline API; Json holds the setting itself as JSON text.
    /// </summary>
    public class GoResourceModel
    {
        public string Json { get; set; }
    }
}
