using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Member
{
    /// <summary>
    /// The signed-in member: account, person and password.
    /// </summary>
    public class MemberProfile
    {
        public User.User User { get; set; } = new User.User();
        public Person Person { get; set; } = new Person();
        public string Password { get; set; }
        public string OldPassword { get; set; }
    }
}
