using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models.User
{
    /// <summary>
    /// The signed-in user account.
    /// </summary>
    public class User
    {
        public string Username { get; set; }
    }
}
