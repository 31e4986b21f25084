using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Member
{
    /// <summary>
    /// Another name a person travels under.
    /// </summary>
    public class PersonAlias
    {
    }
}
