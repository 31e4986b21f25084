using Microsoft.Rest;
using Newtonsoft.Json;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    /// <summary>
    /// An entity holding the customer account settings.
    /// </summary>
    public class CustomerAccountSettings
    {
        /// <summary>
        /// Initializes a new instance of the CustomerAccountSettings class.
        /// </summary>
        public CustomerAccountSettings()
        {
        }

      
        /// <summary>
        /// Initializes a new instance of the CustomerAccountSettings class.
        /// </summary>
        public CustomerAccountSettings(bool? allowCustomerMerge = default(bool?), bool? allowCustomerProgram = default(bool?), bool? allowSeatLocationOption = default(bool?), string customerAccessControl = default(string), string defaultCustomerNotificationPreference = default(string), string defaultSeatPreference = default(string), string disableCustomerAddress = default(string), string disableCustomerCurrency = default(string), string disableCustomerDateOfBirth = default(string), string disableCustomerEmail = default(string), string disableCustomerFax = default(string), string disableCustomerLanguage = default(string), string disableCustomerNationality = default(string), string disableCustomerNotificationPreference = default(string), string disableCustomerPayment = default(string), string disableCustomerPhone = default(string), string disableCustomerResidentCountry = default(string), string disableCustomerTitle = default(string), string disableCustomerType = default(string))
        {
            // The class has no Validate method, so none of these values is checked before it is
            // sent.
            AllowCustomerMerge = allowCustomerMerge;
            AllowCustomerProgram = allowCustomerProgram;
            AllowSeatLocationOption = allowSeatLocationOption;
            // CustomerAccessControl and the two Default* preferences are free-form strings, with
            // no length or value rules applied on the client.
            CustomerAccessControl = customerAccessControl;
            DefaultCustomerNotificationPreference = defaultCustomerNotificationPreference;
            DefaultSeatPreference = defaultSeatPreference;
            // Although the Disable* properties are described as flags, they are typed as strings.
            // Code that reads them must compare string values, not test a bool, and a null value
            // means the field was absent from the JSON.
            DisableCustomerAddress = disableCustomerAddress;
            DisableCustomerCurrency = disableCustomerCurrency;
            DisableCustomerDateOfBirth = disableCustomerDateOfBirth;
            DisableCustomerEmail = disableCustomerEmail;
            DisableCustomerFax = disableCustomerFax;
            DisableCustomerLanguage = disableCustomerLanguage;
            DisableCustomerNationality = disableCustomerNationality;
            DisableCustomerNotificationPreference = disableCustomerNotificationPreference;
            DisableCustomerPayment = disableCustomerPayment;
            DisableCustomerPhone = disableCustomerPhone;
            DisableCustomerResidentCountry = disableCustomerResidentCountry;
            DisableCustomerTitle = disableCustomerTitle;
            DisableCustomerType = disableCustomerType;
        }
      
        /// <summary>
        /// Gets or sets indicates if merge access is allowed.
        /// </summary>
        [JsonProperty(PropertyName = "allowCustomerMerge")]
        public bool? AllowCustomerMerge { get; set; }

        /// <summary>
        /// Gets or sets indicates if customer programs are allowed.
        /// </summary>
        [JsonProperty(PropertyName = "allowCustomerProgram")]
        public bool? AllowCustomerProgram { get; set; }

        /// <summary>
        /// Gets or sets indicates if seat location is allowed.
        /// </summary>
        [JsonProperty(PropertyName = "allowSeatLocationOption")]
        public bool? AllowSeatLocationOption { get; set; }

        /// <summary>
        /// Gets or sets indicates customer access control.
        /// </summary>
        [JsonProperty(PropertyName = "customerAccessControl")]
        public string CustomerAccessControl { get; set; }

        /// <summary>
        /// Gets or sets indicates default customer notification preference.
        /// </summary>
        [JsonProperty(PropertyName = "defaultCustomerNotificationPreference")]
        public string DefaultCustomerNotificationPreference { get; set; }

        /// <summary>
        /// Gets or sets indicates default seat preference.
        /// </summary>
        [JsonProperty(PropertyName = "defaultSeatPreference")]
        public string DefaultSeatPreference { get; set; }

        /// <summary>
        /// Gets or sets indicates if customer address is disabled.
        /// </summary>
        [JsonProperty(PropertyName = "disableCustomerAddress")]
        public string DisableCustomerAddress { get; set; }

        /// <summary>
        /// Gets or sets indicates if customer currency is disabled.
        /// </summary>
        [JsonProperty(PropertyName = "disableCustomerCurrency")]
        public string DisableCustomerCurrency { get; set; }

        /// <summary>
        /// Gets or sets indicates if customer date of birth is disabled.
        /// </summary>
        [JsonProperty(PropertyName = "disableCustomerDateOfBirth")]
        public string DisableCustomerDateOfBirth { get; set; }

        /// <summary>
        /// Gets or sets indicates if customer email is disabled.
        /// </summary>
        [JsonProperty(PropertyName = "disableCustomerEmail")]
        public string DisableCustomerEmail { get; set; }

        /// <summary>
        /// Gets or sets indicates if customer fax is disabled.
        /// </summary>
        [JsonProperty(PropertyName = "disableCustomerFax")]
        public string DisableCustomerFax { get; set; }

        /// <summary>
        /// Gets or sets indicates if customer language is disabled.
        /// </summary>
        [JsonProperty(PropertyName = "disableCustomerLanguage")]
        public string DisableCustomerLanguage { get; set; }

        /// <summary>
        /// Gets or sets indicates if customer nationality is disabled.
        /// </summary>
        [JsonProperty(PropertyName = "disableCustomerNationality")]
        public string DisableCustomerNationality { get; set; }

        /// <summary>
        /// Gets or sets indicates if customer notification preference is disabled.
        /// </summary>
        [JsonProperty(PropertyName = "disableCustomerNotificationPreference")]
        public string DisableCustomerNotificationPreference { get; set; }

        /// <summary>
        /// Gets or sets indicates if customer payment is disabled.
        /// </summary>
        [JsonProperty(PropertyName = "disableCustomerPayment")]
        public string DisableCustomerPayment { get; set; }

        /// <summary>
        /// Gets or sets indicates if customer phone is disabled.
        /// </summary>
        [JsonProperty(PropertyName = "disableCustomerPhone")]
        public string DisableCustomerPhone { get; set; }

        /// <summary>
        /// Gets or sets indicates if customer resident country is disabled.
        /// </summary>
        [JsonProperty(PropertyName = "disableCustomerResidentCountry")]
        public string DisableCustomerResidentCountry { get; set; }

        /// <summary>
        /// Gets or sets indicates if customer name prefix is disabled.
        /// </summary>
        [JsonProperty(PropertyName = "disableCustomerTitle")]
        public string DisableCustomerTitle { get; set; }

        /// <summary>
        /// Gets or sets indicates if customer type is disabled.
        /// </summary>
        [JsonProperty(PropertyName = "disableCustomerType")]
        public string DisableCustomerType { get; set; }

    }
}
