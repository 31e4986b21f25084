using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Member
{
    /// <summary>
    /// The signed-in member: account, person and password. A guest's profile starts with an empty person, whose
    /// name and e-mail address the booking fills from its primary passenger.
    /// </summary>
    public class MemberProfile
    {
        public User.User User { get; set; } = new User.User();
        public Person Person { get; set; } = new Person { EmailAddresses = new User.Person.EmailAddresses() };
        public string Password { get; set; }
        public string OldPassword { get; set; }
    }
}
