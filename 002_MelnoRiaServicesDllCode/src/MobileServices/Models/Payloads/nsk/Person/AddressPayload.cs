/*
 * Describes a person's address to add or change. Default is nullable, so null can be sent apart
 * from false. BookingContact.ConvertToPayload fills only line one, city, postal code and country.
 */
using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Payloads.nsk.Person
{
    /// <summary>
    /// An address of a person to add or change.
    /// </summary>
    public class AddressPayload
    {
        public string AddressTypeCode { get; set; }
        public bool? Default { get; set; }
        public string LineOne { get; set; }
        public string LineTwo { get; set; }
        public string LineThree { get; set; }
        public string City { get; set; }
        public string ProvinceState { get; set; }
        public string PostalCode { get; set; }
        public string CountryCode { get; set; }
    }
}
