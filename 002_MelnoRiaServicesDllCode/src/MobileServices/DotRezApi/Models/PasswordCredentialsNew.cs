using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    /// <summary>
    /// A user name with a new password.
    /// </summary>
    public class PasswordCredentialsNew
    {
        public string username { get; set; }
        public string password { get; set; }
    }
}
