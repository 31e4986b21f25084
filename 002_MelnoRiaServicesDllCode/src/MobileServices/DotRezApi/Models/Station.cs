namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using System.Net.Http;

    /// <summary>
    /// A representation of terminal, airport or train station
    /// </summary>
    public class Station
    {
        /// <summary>
        /// Initializes a new instance of the Station class.
        /// </summary>
        public Station()
        {
        }

        /// <summary>
        /// Initializes a new instance of the Station class.
        /// </summary>
        public Station(string stationCode, bool? inActive = default(bool?), bool? allowed = default(bool?), string icaoCode = default(string), string fullName = default(string), string shortName = default(string), string macCode = default(string), string currencyCode = default(string), string conversionCurrencyCode = default(string), string cultureCode = default(string), string classProperty = default(string), StationLocationDetails locationDetails = default(StationLocationDetails))
        {
            // The constructor does not validate. Call Validate before sending, because a null
            // StationCode is only caught there.
            StationCode = stationCode;
            InActive = inActive;
            Allowed = allowed;
            IcaoCode = icaoCode;
            FullName = fullName;
            ShortName = shortName;
            MacCode = macCode;
            CurrencyCode = currencyCode;
            ConversionCurrencyCode = conversionCurrencyCode;
            CultureCode = cultureCode;
            ClassProperty = classProperty;
            LocationDetails = locationDetails;
        }

        /// <summary>
        /// Gets or sets identification code
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "stationCode")]
        public string StationCode { get; set; }

        /// <summary>
        /// Gets or sets a value indicating if the station is in active.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "inActive")]
        public bool? InActive { get; set; }

        /// <summary>
        /// Gets or sets a value indicating if the station is included in
        /// allow-list.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "allowed")]
        public bool? Allowed { get; set; }

        /// <summary>
        /// Gets or sets ICAO code of station.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "icaoCode")]
        public string IcaoCode { get; set; }

        /// <summary>
        /// Gets or sets full name of station.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "fullName")]
        public string FullName { get; set; }

        /// <summary>
        /// Gets or sets short name of station.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "shortName")]
        public string ShortName { get; set; }

        /// <summary>
        /// Gets or sets mAC code of station
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "macCode")]
        public string MacCode { get; set; }

        /// <summary>
        /// Gets or sets airport currency code
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "currencyCode")]
        public string CurrencyCode { get; set; }

        /// <summary>
        /// Gets or sets the non-cash conversion currency code
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "conversionCurrencyCode")]
        public string ConversionCurrencyCode { get; set; }

        /// <summary>
        /// Gets or sets culture for regional settings. Culture to used for
        /// individual day of the week names, AM/PM designators, date
        /// separators, and string comparisons, is associated with each
        /// DateTimeFormatInfo.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "cultureCode")]
        public string CultureCode { get; set; }

        /// <summary>
        /// Gets or sets the station class e.g., International, Domestic
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "class")]
        public string ClassProperty { get; set; }

        /// <summary>
        /// Gets or sets location details of station.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "locationDetails")]
        public StationLocationDetails LocationDetails { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="Microsoft.Rest.ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // StationCode is the only required field. It may hold up to 3 characters, so an empty
            // string passes.
            if (StationCode == null)
            {
                throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.CannotBeNull, "StationCode");
            }
            if (StationCode != null)
            {
                if (StationCode.Length > 3)
                {
                    throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.MaxLength, "StationCode", 3);
                }
                if (StationCode.Length < 0)
                {
                    throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.MinLength, "StationCode", 0);
                }
            }
            // A set FullName may hold up to 64 characters. ShortName, IcaoCode, MacCode and
            // ClassProperty have no length checks here.
            if (FullName != null)
            {
                if (FullName.Length > 64)
                {
                    throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.MaxLength, "FullName", 64);
                }
                if (FullName.Length < 0)
                {
                    throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.MinLength, "FullName", 0);
                }
            }
            // CurrencyCode and ConversionCurrencyCode are each limited to 3 characters. A null
            // value in either is allowed.
            if (CurrencyCode != null)
            {
                if (CurrencyCode.Length > 3)
                {
                    throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.MaxLength, "CurrencyCode", 3);
                }
                if (CurrencyCode.Length < 0)
                {
                    throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.MinLength, "CurrencyCode", 0);
                }
            }
            if (ConversionCurrencyCode != null)
            {
                if (ConversionCurrencyCode.Length > 3)
                {
                    throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.MaxLength, "ConversionCurrencyCode", 3);
                }
                if (ConversionCurrencyCode.Length < 0)
                {
                    throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.MinLength, "ConversionCurrencyCode", 0);
                }
            }
            // A set CultureCode may hold up to 17 characters. Its format is not checked.
            if (CultureCode != null)
            {
                if (CultureCode.Length > 17)
                {
                    throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.MaxLength, "CultureCode", 17);
                }
                if (CultureCode.Length < 0)
                {
                    throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.MinLength, "CultureCode", 0);
                }
            }
            // LocationDetails is validated last, and only when it is present.
            if (LocationDetails != null)
            {
                LocationDetails.Validate();
            }
        }
    }
}
