/*
 * Carries a member registration: user name, password, the person's status and the person's details
 * as a PersonPayload. Nothing here checks them.
 */
using System;
using System.Collections.Generic;
using MelnoRia.Services.DllCode.MobileServices.Models.Payloads.nsk.Person;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Payloads.nsk.User
{
    /// <summary>
    /// Request to register a member.
    /// </summary>
    public class RegisterUserPayload
    {
        public string Username { get; set; }
        public string Password { get; set; }
        public PersonStatus Status { get; set; }
        public PersonPayload Person { get; set; }
    }
}
