/*
 * Wraps a CredentialsModel as the body of a sign-in request; Credentials stays null until set.
 */
using System;
using System.Collections.Generic;
using MelnoRia.Services.DllCode.MobileServices.Models.Account;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Member
{
    /// <summary>
    /// Sign-in request.
    /// </summary>
    public class LoginCredentials
    {
        public CredentialsModel Credentials { get; set; }
    }
}
