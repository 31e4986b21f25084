/*
 * Models a request to commit a fee for a passenger: a required fee code plus an optional passenger
 * key, note, origin and collected currency, each mapped to its JSON name by a Newtonsoft
 * attribute. The constructor stores values without checking them. Validate later enforces the
 * required fee code and the length limits, throwing a ValidationException at the first broken
 * rule, so each call reports only one problem.
 */
namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public class CommitPassengerFeeRequest
    {
        /// <summary>
        /// Initializes a new instance of the CommitPassengerFeeRequest class.
        /// </summary>
        public CommitPassengerFeeRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the CommitPassengerFeeRequest class.
        /// </summary>
        public CommitPassengerFeeRequest(string feeCode, string passengerKey = default(string), string note = default(string), string origin = default(string), string collectedCurrencyCode = default(string))
        {
            // Only feeCode is required by the signature, yet a null is still accepted here; the
            // missing value only shows up when Validate runs.
            this.PassengerKey = passengerKey;
            this.Note = note;
            this.Origin = origin;
            this.FeeCode = feeCode;
            this.CollectedCurrencyCode = collectedCurrencyCode;
        }

        /// <summary>
        /// Gets or sets passengerKey
        /// </summary>
        [JsonProperty(PropertyName = "passengerKey")]
        public string PassengerKey { get; set; }

        /// <summary>
        /// Gets or sets note
        /// </summary>
        [JsonProperty(PropertyName = "note")]
        public string Note { get; set; }

        /// <summary>
        /// Gets or sets origin
        /// </summary>
        [JsonProperty(PropertyName = "origin")]
        public string Origin { get; set; }

        /// <summary>
        /// Gets or sets feeCode
        /// </summary>
        [JsonProperty(PropertyName = "feeCode")]
        public string FeeCode { get; set; }

        /// <summary>
        /// Gets or sets collectedCurrencyCode
        /// </summary>
        [JsonProperty(PropertyName = "collectedCurrencyCode")]
        public string CollectedCurrencyCode { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // The null check on FeeCode runs first, so a missing fee code is reported before any
            // length problem in the other fields.
            if (this.FeeCode == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "FeeCode");
            }
            if (this.Note != null)
            {
                // Note is optional but capped at 128 characters; a 129-character note throws
                // MaxLength with limit 128.
                if (this.Note.Length > 128)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "Note", 128);
                }
                if (this.Note.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "Note", 0);
                }
            }
            if (this.Origin != null)
            {
                // Origin, when present, must be exactly 3 characters: a 4-character value fails
                // this maximum check and a 2-character one fails the minimum check below.
                if (this.Origin.Length > 3)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "Origin", 3);
                }
                if (this.Origin.Length < 3)
                {
                    throw new ValidationException(ValidationRules.MinLength, "Origin", 3);
                }
            }
            // FeeCode length is checked after Note and Origin, so a 7-character fee code together
            // with a 2-character origin reports the Origin error, not the FeeCode one.
            if (this.FeeCode != null)
            {
                if (this.FeeCode.Length > 6)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "FeeCode", 6);
                }
                if (this.FeeCode.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "FeeCode", 0);
                }
            }
            if (this.CollectedCurrencyCode != null)
            {
                // CollectedCurrencyCode, when set, must be 1 to 3 characters long; a null value
                // skips both checks.
                if (this.CollectedCurrencyCode.Length > 3)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "CollectedCurrencyCode", 3);
                }
                if (this.CollectedCurrencyCode.Length < 1)
                {
                    throw new ValidationException(ValidationRules.MinLength, "CollectedCurrencyCode", 1);
                }
            }
        }
    }
}
