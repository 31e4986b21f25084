namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    
    public partial class BarCode
    {
        /// <summary>
        /// Initializes a new instance of the BarCode class.
        /// </summary>
        public BarCode() { }
    
        /// <summary>
        /// Initializes a new instance of the BarCode class.
        /// </summary>
        public BarCode(string data, string hmac)
        {
            // Both arguments are required by Validate.
            Data = data;
            Hmac = hmac;
        }
    
        [JsonProperty(PropertyName = "data")]
        public string Data { get; set; }
        
        [JsonProperty(PropertyName = "hmac")]
        public string Hmac { get; set; }

        [JsonProperty(PropertyName = "signedData")]
        public string SignedData { get; set; }

        [JsonProperty(PropertyName = "barcodeFormat")]
        public string BarcodeFormat { get; set; }
        
        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // Data and Hmac only need to be non-null. Empty strings pass, and their content is not
            // checked here.
            if (Data == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Data");
            }
            if (Hmac == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Hmac");
            }
        }
    }
}
