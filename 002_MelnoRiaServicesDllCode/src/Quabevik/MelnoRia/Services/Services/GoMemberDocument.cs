namespace Quabevik.MelnoRia.Services.Services
{
    using Newtonsoft.Json;
    using SQLite;
    using SQLiteNetExtensions.Attributes;
    using System;
    using System.Linq;

    /// <summary>
    /// Model for Passenger Document details.
    /// </summary>
    public class GoMemberDocument
    {
        /// <summary>
        /// To hold the type of the identity.
        /// </summary>
        public string DocumentType { get; set; }

        /// <summary>
        /// To hold the type of the identity.
        /// </summary>
        public string DocumentTypeName { get; set; }

        /// <summary>
        /// To hold the identification number.
        /// </summary>
        public string DocumentNumber { get; set; }

        /// <summary>
        /// To hold the issuing country.
        /// </summary>
        public string IssuingCountry { get; set; }

        /// <summary>
        /// To hold the issuing country code.
        /// </summary>
        public string IssuingCountryCode { get; set; }

        /// <summary>
        /// To hold the nationality of the passenger.
        /// </summary>
        public string Nationality { get; set; }

        /// <summary>
        /// To hold the nationality.
        /// </summary>
        public string NationalityCode { get; set; }

        /// <summary>
        /// To hold the valid from.
        /// </summary>
        public DateTime? ValidFrom { get; set; }

        /// <summary>
        /// To hold the valid till.
        /// </summary>
        public DateTime? ValidTill { get; set; }

        /// <summary>
        /// To hold the ID on card.
        /// </summary>
        public string DocumentID { get; set; }

        /// <summary>
        /// To hold the logged name.
        /// </summary>
        public string LoggedPersonName { get; set; }
    }
}
