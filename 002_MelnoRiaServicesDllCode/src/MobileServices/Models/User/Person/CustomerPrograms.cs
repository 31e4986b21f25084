using System;
using System.Collections.Generic;
using MelnoRia.Services.DllCode.MobileServices.Models.Member;
using MelnoRia.Services.DllCode.MobileServices.Models;

namespace MelnoRia.Services.DllCode.MobileServices.Models.User.Person
{
    /// <summary>
    /// The customer (loyalty) programs of a person.
    /// </summary>
    public class CustomerPrograms
    {
        public List<CustomerProgram> Items { get; set; } = new List<CustomerProgram>();
    }
}
