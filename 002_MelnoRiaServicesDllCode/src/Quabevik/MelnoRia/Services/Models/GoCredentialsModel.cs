namespace Quabevik.MelnoRia.Services.Models
{
    /// <summary>
    /// Sign-in details for a session token.
    /// </summary>
    public class GoCredentialsModel
    {
        public string Username { get; set; }

        public string Password { get; set; }

        public string Domain { get; set; }

        public string channelType { get; set; }
    }
}
