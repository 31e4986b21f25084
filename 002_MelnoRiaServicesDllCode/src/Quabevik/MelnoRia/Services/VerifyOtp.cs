/*
 * Holds an OTP verification reply: a message and a success flag.
 */
namespace Quabevik.MelnoRia.Services
{
    public class VerifyOtp
    {
        public string message { get; set; }
        public bool isSuccess { get; set; }
    }
}
