namespace MelnoRia.Services.DllCode.MobileViewModels.Models.Booking
{
    /// <summary>
    /// The booking's contact by name, which retrieving the booking again asks for.
    /// </summary>
    public class Contact
    {
        public string FirstName { get; set; }

        public string LastName { get; set; }
    }
}
