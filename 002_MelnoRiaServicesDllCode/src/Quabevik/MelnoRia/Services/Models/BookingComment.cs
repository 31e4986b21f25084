/*
 * Plain settable record tying a record locator to a client IP address, coordinates and
 * TranscationFlow text.
 */
namespace Quabevik.MelnoRia.Services.Models
{
    public class BookingComment
    {
        public string RecordLocator { get; set; }
        public string IpAddress { get; set; }
        public string Latitude { get; set; }
        public string Longitude { get; set; }
        public string TranscationFlow { get; set; }
    }
}
