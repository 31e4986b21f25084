using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Member
{
    /// <summary>
    /// An address of a person.
    /// </summary>
    public class AddressItem
    {
        public string Key { get; set; }
        public string AddressTypeCode { get; set; }
        public Address Address { get; set; }
    }
}
