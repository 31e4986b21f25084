namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// Image identified by Image Key
    /// </summary>
    public partial class Image
    {
        /// <summary>
        /// Initializes a new instance of the Image class.
        /// </summary>
        public Image()
        {
        }

        /// <summary>
        /// Initializes a new instance of the Image class.
        /// </summary>
        /// <param name="imageKey">Required. Key uniquely identifying the
        /// Image</param>
        public Image(string imageKey, string fileName = default(string), string fileExtension = default(string), byte[] data = default(byte[]), string description = default(string), string typeCode = default(string), bool? isDefault = default(bool?))
        {
            // imageKey is the only required argument, but a null is caught only by Validate.
            ImageKey = imageKey;
            FileName = fileName;
            FileExtension = fileExtension;
            // The array is stored by reference. Json.NET writes a byte[] as a base64 string.
            Data = data;
            Description = description;
            TypeCode = typeCode;
            IsDefault = isDefault;
            CustomInit();
        }

        /// <summary>
        /// Partial method for custom initialization logics if defined
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets required. Key uniquely identifying the Image
        /// </summary>
        [JsonProperty(PropertyName = "imageKey")]
        public string ImageKey { get; set; }

        /// <summary>
        /// Gets or sets name of the image file
        /// </summary>
        [JsonProperty(PropertyName = "fileName")]
        public string FileName { get; set; }

        /// <summary>
        /// Gets or sets file extension of the image file
        /// </summary>
        [JsonProperty(PropertyName = "fileExtension")]
        public string FileExtension { get; set; }

        /// <summary>
        /// Gets or sets actual data of the image file
        /// </summary>
        [JsonProperty(PropertyName = "data")]
        public byte[] Data { get; set; }

        /// <summary>
        /// Gets or sets description of the image file
        /// </summary>
        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets type / category of the image file
        /// </summary>
        [JsonProperty(PropertyName = "typeCode")]
        public string TypeCode { get; set; }

        /// <summary>
        /// Gets or setsIs default image of this particular category / type
        /// </summary>
        [JsonProperty(PropertyName = "isDefault")]
        public bool? IsDefault { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // Only ImageKey is checked. File name, extension, data and the remaining fields may be
            // null or of any length.
            if (ImageKey == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "ImageKey");
            }
        }
    }
}
