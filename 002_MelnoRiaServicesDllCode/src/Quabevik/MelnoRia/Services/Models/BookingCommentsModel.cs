using System.Collections.Generic;

namespace Quabevik.MelnoRia.Services.Models
{
    /// <summary>
    /// The comments on a booking.
    /// </summary>
    public class BookingCommentsModel
    {
        public List<BookingCommentModel> ListComments { get; set; } = new List<BookingCommentModel>();
    }
}
