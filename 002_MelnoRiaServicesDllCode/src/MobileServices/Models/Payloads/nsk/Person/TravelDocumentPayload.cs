/*
 * Describes a travel document to add or update. Gender is a plain string here, unlike the Gender
 * enum on PassengerTravelDocument. Issue and expiry dates are nullable, and Default is a bool that
 * is false when unset.
 */
using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Payloads.nsk.Person
{
    /// <summary>
    /// A travel document to add or update.
    /// </summary>
    public class TravelDocumentPayload
    {
        public string DocumentTypeCode { get; set; }
        public string Number { get; set; }
        public NamePayload Name { get; set; }
        public string Gender { get; set; }
        public string Nationality { get; set; }
        public string BirthCountry { get; set; }
        public string IssuedByCode { get; set; }
        public DateTime? IssuedDate { get; set; }
        public DateTime? ExpirationDate { get; set; }
        public bool Default { get; set; }
    }
}
