namespace Quabevik.MelnoRia.Services.Models
{
    /// <summary>
    /// A member's new e-mail address.
    /// </summary>
    public class GoEmailUpdateData
    {
        public string email { get; set; }
    }
}
