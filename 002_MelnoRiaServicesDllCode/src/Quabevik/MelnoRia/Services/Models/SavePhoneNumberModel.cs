namespace Quabevik.MelnoRia.Services.Models
{
    /// <summary>
    /// A phone number saved on the member profile.
    /// </summary>
    public class SavePhoneNumberModel
    {
        public bool @default { get; set; }

        public string @type { get; set; }

        public string number { get; set; }
    }
}
