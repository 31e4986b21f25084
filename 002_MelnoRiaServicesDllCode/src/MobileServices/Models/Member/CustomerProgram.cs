using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Member
{
    /// <summary>
    /// A customer (loyalty) program of a person.
    /// </summary>
    public class CustomerProgram
    {
    }
}
