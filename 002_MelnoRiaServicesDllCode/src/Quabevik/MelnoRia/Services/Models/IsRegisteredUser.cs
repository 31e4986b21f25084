namespace Quabevik.MelnoRia.Services.Models
{
    /// <summary>
    /// Whether an e-mail address belongs to a registered member, and the member's agent name.
    /// </summary>
    public class IsRegisteredUser
    {
        public bool IsRegistered { get; set; }

        public string Message { get; set; }

        public string AgentName { get; set; }
    }
}
