/*
 * Plain settable record for one passenger: a long id plus title, names, gender and pax type as
 * text.
 */
namespace Quabevik.MelnoRia.Services.Models
{
    public class BookingPassengers
    {
        public long BookingPassengerID { get; set; }
        public string Title { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Gender { get; set; }
        public string PaxType { get; set; }
    }
}
