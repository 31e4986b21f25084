using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Member
{
    /// <summary>
    /// A postal address of a person.
    /// </summary>
    public class Address
    {
        public string AddressLine1 { get; set; }
        public string AddressLine2 { get; set; }
        public string AddressLine3 { get; set; }
        public string City { get; set; }
        public string PostalCode { get; set; }
        public string CountryCode { get; set; }
    }
}
