namespace Quabevik.MelnoRia.Services.Models
{
    /// <summary>
    /// The body of a token request; without credentials the session is anonymous.
    /// </summary>
    public class GoLoginCredentials
    {
        public GoCredentialsModel Credentials { get; set; }
    }
}
