/*
 * Carries a user name, password and domain for signing in, with no checks on any of them.
 */
using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    /// <summary>
    /// Sign-in credentials.
    /// </summary>
    public class CredentialsModel
    {
        public string Username { get; set; }
        public string Password { get; set; }
        public string Domain { get; set; }
    }
}
