using System;
using Newtonsoft.Json;
using Microsoft.Rest;
using Microsoft.Rest.Serialization;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    /// <summary>
    /// The identifying key for a domain to be created or updated.
    /// </summary>
    public class Domain
    {
        /// <summary>
        /// Initializes a new instance of the Domain class.
        /// </summary>
        public Domain()
        {
        }

        /// <summary>
        /// Initializes a new instance of the Domain class.
        /// </summary>
        /// <param name="domainCode">The unique indentifying key for the domain.
        /// </param>
        /// <param name="name">The name of the domain.</param>
        /// <param name="passwordNeverExpires">Boolean indicating whether a
        /// user's password expires.</param>
        /// <param name="minimumPasswordAge">How long until the password can
        /// changed. This is expressed in days; -1 indicates a value that the
        /// password can't be changed.</param>
        /// <param name="maximumPasswordAge">How long until the password
        /// expires. This is expressed in days.</param>
        /// <param name="maximumFaliedLogons">Number of times a user may
        /// continue to attempt to log on into the application before the
        /// account is locked. This is expressed in a whole number.</param>
        /// <param name="uniquePasswordCount">Number of times a password must be
        /// changed before it can be used in the system again. This is expressed
        /// in a whole number.</param>
        /// <param name="passwordPolicy">RegularExpressionPolicy for
        /// password</param>
        /// <param name="usernamePolicy">RegularExpressionPolicy for
        /// username</param>
        /// <param name="allowed">Boolean indicating whether a sandbox is
        /// allowed.</param>
        public Domain(string domainCode, string name = default(string), bool? passwordNeverExpires = default(bool?), int? minimumPasswordAge = default(int?), int? maximumPasswordAge = default(int?), int? maximumFaliedLogons = default(int?), int? uniquePasswordCount = default(int?), RegularExpressionPolicy passwordPolicy = default(RegularExpressionPolicy), RegularExpressionPolicy usernamePolicy = default(RegularExpressionPolicy), bool? allowed = default(bool?))
        {
            // DomainCode is the only argument without a default, but a null value is caught by
            // Validate, not here.
            DomainCode = domainCode;
            Name = name;
            PasswordNeverExpires = passwordNeverExpires;
            MinimumPasswordAge = minimumPasswordAge;
            MaximumPasswordAge = maximumPasswordAge;
            MaximumFaliedLogons = maximumFaliedLogons;
            UniquePasswordCount = uniquePasswordCount;
            PasswordPolicy = passwordPolicy;
            UsernamePolicy = usernamePolicy;
            Allowed = allowed;
        }

        /// <summary>
        /// Gets or sets the unique indentifying key for the domain.
        /// </summary>
        [JsonProperty(PropertyName = "domainCode")]
        public string DomainCode { get; set; }

        /// <summary>
        /// Gets or sets the name of the domain.
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets boolean indicating whether a user's password expires.
        /// </summary>
        [JsonProperty(PropertyName = "passwordNeverExpires")]
        public bool? PasswordNeverExpires { get; set; }

        /// <summary>
        /// Gets or sets how long until the password can changed. This is
        /// expressed in days; -1 indicates a value that the password can't be
        /// changed.
        /// </summary>
        [JsonProperty(PropertyName = "minimumPasswordAge")]
        public int? MinimumPasswordAge { get; set; }

        /// <summary>
        /// Gets or sets how long until the password expires. This is expressed
        /// in days.
        /// </summary>
        [JsonProperty(PropertyName = "maximumPasswordAge")]
        public int? MaximumPasswordAge { get; set; }

        /// <summary>
        /// Gets or sets number of times a user may continue to attempt to log
        /// on into the application before the account is locked. This is
        /// expressed in a whole number.
        /// </summary>
        [JsonProperty(PropertyName = "maximumFaliedLogons")]
        public int? MaximumFaliedLogons { get; set; }

        /// <summary>
        /// Gets or sets number of times a password must be changed before it
        /// can be used in the system again. This is expressed in a whole
        /// number.
        /// </summary>
        [JsonProperty(PropertyName = "uniquePasswordCount")]
        public int? UniquePasswordCount { get; set; }

        /// <summary>
        /// Gets or sets regularExpressionPolicy for password
        /// </summary>
        [JsonProperty(PropertyName = "passwordPolicy")]
        public RegularExpressionPolicy PasswordPolicy { get; set; }

        /// <summary>
        /// Gets or sets regularExpressionPolicy for username
        /// </summary>
        [JsonProperty(PropertyName = "usernamePolicy")]
        public RegularExpressionPolicy UsernamePolicy { get; set; }

        /// <summary>
        /// Gets or sets boolean indicating whether a sandbox is allowed.
        /// </summary>
        [JsonProperty(PropertyName = "allowed")]
        public bool? Allowed { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // A missing DomainCode fails first with CannotBeNull, before any length or range check
            // runs.
            if (DomainCode == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "DomainCode");
            }
            if (DomainCode != null)
            {
                // The code may be at most 3 characters, so "ABC" passes and "ABCD" throws.
                if (DomainCode.Length > 3)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "DomainCode", 3);
                }
                if (DomainCode.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "DomainCode", 0);
                }
            }
            // Name is optional; when set it is limited to 64 characters and checked for length
            // before the pattern.
            if (Name != null)
            {
                if (Name.Length > 64)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "Name", 64);
                }
                if (Name.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "Name", 0);
                }
                // The pattern rejects any square bracket anywhere in the name, e.g. "Main" passes
                // and "Main[1]" throws; an empty name passes.
                if (!System.Text.RegularExpressions.Regex.IsMatch(Name, "^[^\\[\\]]*$"))
                {
                    throw new ValidationException(ValidationRules.Pattern, "Name", "^[^\\[\\]]*$");
                }
            }
            // The four numeric settings share the range 1 to 32767. They are nullable, and
            // comparisons on a null value are false, so an unset value passes every bound.
            if (MinimumPasswordAge > 32767)
            {
                throw new ValidationException(ValidationRules.InclusiveMaximum, "MinimumPasswordAge", 32767);
            }
            // Zero or any negative value throws InclusiveMinimum here.
            if (MinimumPasswordAge < 1)
            {
                throw new ValidationException(ValidationRules.InclusiveMinimum, "MinimumPasswordAge", 1);
            }
            if (MaximumPasswordAge > 32767)
            {
                throw new ValidationException(ValidationRules.InclusiveMaximum, "MaximumPasswordAge", 32767);
            }
            if (MaximumPasswordAge < 1)
            {
                throw new ValidationException(ValidationRules.InclusiveMinimum, "MaximumPasswordAge", 1);
            }
            // The same 1 to 32767 range applies to failed logons; a value of 0 throws.
            if (MaximumFaliedLogons > 32767)
            {
                throw new ValidationException(ValidationRules.InclusiveMaximum, "MaximumFaliedLogons", 32767);
            }
            if (MaximumFaliedLogons < 1)
            {
                throw new ValidationException(ValidationRules.InclusiveMinimum, "MaximumFaliedLogons", 1);
            }
            if (UniquePasswordCount > 32767)
            {
                throw new ValidationException(ValidationRules.InclusiveMaximum, "UniquePasswordCount", 32767);
            }
            if (UniquePasswordCount < 1)
            {
                throw new ValidationException(ValidationRules.InclusiveMinimum, "UniquePasswordCount", 1);
            }
            // Both policies are optional and are validated only when present; the password policy
            // is checked before the username policy.
            if (PasswordPolicy != null)
            {
                PasswordPolicy.Validate();
            }
            if (UsernamePolicy != null)
            {
                UsernamePolicy.Validate();
            }
        }
    }
}
