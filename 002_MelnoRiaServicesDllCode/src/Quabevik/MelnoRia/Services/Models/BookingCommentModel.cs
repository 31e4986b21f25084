namespace Quabevik.MelnoRia.Services.Models
{
    /// <summary>
    /// One free-text comment posted on a booking.
    /// </summary>
    public class BookingCommentModel
    {
        public string Text { get; set; }
    }
}
