using System;
using System.Net.Http;
using Microsoft.Rest;
using Microsoft.Rest.Serialization;
using Newtonsoft.Json;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    /// <summary>
    /// Account Transaction Code
    /// </summary>
    public class AccountTransactionCode
    {
        /// <summary>
        /// Initializes a new instance of the AccountTransactionCode class.
        /// </summary>
        public AccountTransactionCode()
        {
        }

        /// <summary>
        /// Initializes a new instance of the AccountTransactionCode class.
        /// </summary>
        public AccountTransactionCode(string transactionCode, string name = default(string), string expirationType = default(string), int? expirationDays = default(int?), DateTime? expirationDate = default(DateTime?), bool? inActive = default(bool?))
        {
            // Only TransactionCode is required. The expiration fields are not cross-checked
            // against ExpirationType.
            TransactionCode = transactionCode;
            Name = name;
            ExpirationType = expirationType;
            ExpirationDays = expirationDays;
            ExpirationDate = expirationDate;
            InActive = inActive;
        }

        /// <summary>
        /// Gets or sets the transactionCodeName, (must be exactly 6-characters,
        /// if the transaction code being added has less then 6-characters then
        /// use the ~ tilde or $ dollar sign to pad). In most cases the ~ is used
        /// to pad the front of the transaction code - Example: ~BOOK or ~BOOK~ -
        /// $ should be used when explicitly telling the system to create for
        /// example $$$$12 (do not pad the back note the trailing ~ in the
        /// example above).
        /// </summary>
        [JsonProperty(PropertyName = "transactionCode")]
        public string TransactionCode { get; set; }

        /// <summary>
        /// Gets or sets the transaction code Name or Description (this helps
        /// you identify the credit when it is visible, i.e. *edh*. The name of
        /// Description will display instead of the transaction code)
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the expirationType which determines if the account will
        /// use expirationDays for the credit or if we will use a expirationDate
        /// for the credit. If expirationType is Days ensure you complete the
        /// expirationDays, if it is date then ensure the expirationDate is
        /// complete.
        /// </summary>
        [JsonProperty(PropertyName = "expirationType")]
        public string ExpirationType { get; set; }

        /// <summary>
        /// Gets or sets the expirationDays value for the credit if
        /// expirationType is Days, complete this or leave as is
        /// </summary>
        [JsonProperty(PropertyName = "expirationDays")]
        public int? ExpirationDays { get; set; }

        /// <summary>
        /// Gets or sets the expirationDate for the credit if expirationType is
        /// Date, complete this or leave as is
        /// </summary>
        [JsonProperty(PropertyName = "expirationDate")]
        public DateTime? ExpirationDate { get; set; }

        /// <summary>
        /// Gets or sets whether or not the transactionCode is inactive, if True
        /// then transaction will not be available to be applied to an account.
        /// </summary>
        [JsonProperty(PropertyName = "inActive")]
        public bool? InActive { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="Microsoft.Rest.ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            if (TransactionCode == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "TransactionCode");
            }
            if (TransactionCode != null)
            {
                // Only the upper bound of 6 characters is enforced. A shorter unpadded code such
                // as "BOOK" passes, despite the exact-length rule described above.
                if (TransactionCode.Length > 6)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "TransactionCode", 6);
                }
                if (TransactionCode.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "TransactionCode", 0);
                }
            }
            if (Name != null)
            {
                // The name or description allows up to 64 characters and may be null.
                if (Name.Length > 64)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "Name", 64);
                }
                if (Name.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "Name", 0);
                }
            }
        }
    }
}
