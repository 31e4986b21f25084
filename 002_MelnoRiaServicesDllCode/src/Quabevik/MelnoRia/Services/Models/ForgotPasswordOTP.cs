/*
 * Holds the outcome of a forgot-password OTP request: response code, ReqID, TId, submission time
 * and a status flag.
 */
using System;

namespace Quabevik.MelnoRia.Services.Models
{
    public class ForgotPasswordOTP
    {
        public string ResponceCode { get; set; }
        public string ReqID { get; set; }
        public string TId { get; set; }
        public DateTime SubmittedDate { get; set; }
        public bool Status { get; set; }
    }

}
