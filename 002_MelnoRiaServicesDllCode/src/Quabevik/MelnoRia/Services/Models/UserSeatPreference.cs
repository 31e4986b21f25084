namespace Quabevik.MelnoRia.Services.Models
{
    /// <summary>
    /// A seat preference stored for a member.
    /// </summary>
    public class UserSeatPreference
    {
        public string code { get; set; }

        public string value { get; set; }

        public string LastPersonKey { get; set; }
    }
}
