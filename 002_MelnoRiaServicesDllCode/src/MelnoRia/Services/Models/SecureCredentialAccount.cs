namespace MelnoRia.Services.Models
{
    /// <summary>
    /// Sign-in details kept in the device's secure storage.
    /// </summary>
    public class SecureCredentialAccount
    {
        public string UserName { get; set; }

        public string Password { get; set; }

        public string Email { get; set; }
    }
}
