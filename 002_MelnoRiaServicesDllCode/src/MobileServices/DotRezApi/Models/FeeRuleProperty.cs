/*
 * Holds one property of a fee rule in JSON form: two optional numbers and three strings, with
 * CustomInit called once the constructor has assigned them all. Validate keeps both numbers within
 * 0..32767 and PropertyValue within six characters, throwing a ValidationException at the first
 * broken rule. FeeRule.Validate calls it for each non-null entry of its Properties list.
 */
namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public partial class FeeRuleProperty
    {
        /// <summary>
        /// Initializes a new instance of the FeeRuleProperty class.
        /// </summary>
        public FeeRuleProperty()
        {
        }

        /// <summary>
        /// Initializes a new instance of the FeeRuleProperty class.
        /// </summary>
        public FeeRuleProperty(int? propertyNumber = default(int?), int? ruleNumber = default(int?), string operatorProperty = default(string), string type = default(string), string propertyValue = default(string))
        {
            PropertyNumber = propertyNumber;
            RuleNumber = ruleNumber;
            OperatorProperty = operatorProperty;
            Type = type;
            PropertyValue = propertyValue;
            // Runs last, so a partial CustomInit sees every assigned value.
            CustomInit();
        }

        /// <summary>
        /// Partial method for custom initialization logics if defined
        /// </summary>
        partial void CustomInit();

        [JsonProperty(PropertyName = "propertyNumber")]
        public int? PropertyNumber { get; set; }

        [JsonProperty(PropertyName = "ruleNumber")]
        public int? RuleNumber { get; set; }

        /// <summary>
        /// Validate does not check OperatorProperty or Type, so any string or null is accepted for
        /// them.
        /// </summary>
        [JsonProperty(PropertyName = "operator")]
        public string OperatorProperty { get; set; }

        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }

        [JsonProperty(PropertyName = "propertyValue")]
        public string PropertyValue { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // A null PropertyNumber makes both comparisons false and passes. For example, 32768
            // throws InclusiveMaximum and -5 throws InclusiveMinimum.
            if (PropertyNumber > 32767)
            {
                throw new ValidationException(ValidationRules.InclusiveMaximum, "PropertyNumber", 32767);
            }
            if (PropertyNumber < 0)
            {
                throw new ValidationException(ValidationRules.InclusiveMinimum, "PropertyNumber", 0);
            }
            // RuleNumber follows the same 0..32767 rule and is checked only after PropertyNumber
            // has passed.
            if (RuleNumber > 32767)
            {
                throw new ValidationException(ValidationRules.InclusiveMaximum, "RuleNumber", 32767);
            }
            if (RuleNumber < 0)
            {
                throw new ValidationException(ValidationRules.InclusiveMinimum, "RuleNumber", 0);
            }
            // Null is allowed and skips the length checks. For example, "" and "ABCDEF" (6
            // characters) pass, while "ABCDEFG" (7) throws MaxLength with limit 6.
            if (PropertyValue != null)
            {
                if (PropertyValue.Length > 6)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "PropertyValue", 6);
                }
                if (PropertyValue.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "PropertyValue", 0);
                }
            }
        }
    }
}
