using System;
using System.Collections.Generic;
using MelnoRia.Services.DllCode.MobileServices.Models.Member;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Payloads.nsk.Person
{
    /// <summary>
    /// The member details pending an update.
    /// </summary>
    public class MemberInfo
    {
        public MemberProfile MemberProfile { get; set; }
    }
}
