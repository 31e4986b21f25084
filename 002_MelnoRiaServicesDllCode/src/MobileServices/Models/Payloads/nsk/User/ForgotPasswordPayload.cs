using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Payloads.nsk.User
{
    /// <summary>
    /// Request for a password reset.
    /// </summary>
    public class ForgotPasswordPayload
    {
        public string UserName { get; set; }
        public string DomainCode { get; set; }
    }
}
