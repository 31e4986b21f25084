namespace Quabevik.MelnoRia.Services.Models
{
    /// <summary>
    /// Contact details of a member the airline API returns by person key.
    /// </summary>
    public class MailIdetails
    {
        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string PhoneNumber { get; set; }

        public string LastPersonKey { get; set; }
    }
}
