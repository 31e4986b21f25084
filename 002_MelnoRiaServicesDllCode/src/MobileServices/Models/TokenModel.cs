using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    /// <summary>
    /// The session token.
    /// </summary>
    public class TokenModel
    {
        public string Token { get; set; }
    }
}
