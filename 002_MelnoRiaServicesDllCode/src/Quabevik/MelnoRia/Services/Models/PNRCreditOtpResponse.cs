namespace Quabevik.MelnoRia.Services.Models
{
    /// <summary>
    /// Answer of the airline API to a PNR credit one-time password.
    /// </summary>
    public class PNRCreditOtpResponse
    {
        public bool isSuccess { get; set; }

        public bool status { get; set; }
    }
}
