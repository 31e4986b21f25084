/*
 * Holds one postal address read from or written to JSON with Newtonsoft.Json. Key and the three
 * address lines map to the JSON names personAddressKey, lineOne, lineTwo and lineThree, while the
 * other properties use their own names.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    /// <summary>
    /// A postal address of a person.
    /// </summary>
    public class Address
    {
        [JsonProperty("personAddressKey")]
        public string Key { get; set; }
        public string AddressTypeCode { get; set; }
        [JsonProperty("lineOne")]
        public string AddressLine1 { get; set; }
        [JsonProperty("lineTwo")]
        public string AddressLine2 { get; set; }
        [JsonProperty("lineThree")]
        public string AddressLine3 { get; set; }
        public string City { get; set; }
        public string ProvinceState { get; set; }
        public string PostalCode { get; set; }
        public string CountryCode { get; set; }
    }
}
