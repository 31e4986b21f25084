using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Member
{
    /// <summary>
    /// A travel document of a person.
    /// </summary>
    public class PersonTravelDocument
    {
    }
}
