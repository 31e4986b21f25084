using System;
using System.Collections.Generic;
using MelnoRia.Services.DllCode.MobileServices.Models.Payloads.nsk.Person;

namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    /// <summary>
    /// An address of a person.
    /// </summary>
    public class AddressItem
    {
        public string Key { get; set; }
        public string AddressTypeCode { get; set; }
        public bool Default { get; set; }
        public Address Address { get; set; }

        /// <summary>
        /// The address as the reservation system takes it; a new one also carries its type and whether it is the default.
        /// </summary>
        public AddressPayload ConvertToPayload(bool isNew)
        {
            return new AddressPayload
            {
                AddressTypeCode = isNew ? AddressTypeCode : null,
                Default = isNew ? Default : (bool?)null,
                LineOne = Address?.AddressLine1,
                LineTwo = Address?.AddressLine2,
                LineThree = Address?.AddressLine3,
                City = Address?.City,
                ProvinceState = Address?.ProvinceState,
                PostalCode = Address?.PostalCode,
                CountryCode = Address?.CountryCode
            };
        }
    }
}
