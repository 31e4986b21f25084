/*
 * Carries one fee rule as JSON: two optional numbers, an operator string and a list of
 * FeeRuleProperty items. The constructor assigns every field and then runs CustomInit. Validate
 * checks both numbers against 0..32767, then passes each non-null list item to
 * FeeRuleProperty.Validate, so one call checks the whole tree and stops at the first
 * ValidationException.
 */
namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;

    public partial class FeeRule
    {
        /// <summary>
        /// Initializes a new instance of the FeeRule class.
        /// </summary>
        public FeeRule()
        {
        }

        /// <summary>
        /// Initializes a new instance of the FeeRule class.
        /// </summary>
        public FeeRule(int? number = default(int?), int? ruleNumber = default(int?), IList<FeeRuleProperty> properties = default(IList<FeeRuleProperty>), string operatorProperty = default(string))
        {
            Number = number;
            RuleNumber = ruleNumber;
            Properties = properties;
            OperatorProperty = operatorProperty;
            // CustomInit runs after all four assignments, so a partial implementation can read or
            // adjust any of them.
            CustomInit();
        }

        /// <summary>
        /// Partial method for custom initialization logics if defined
        /// </summary>
        partial void CustomInit();

        [JsonProperty(PropertyName = "number")]
        public int? Number { get; set; }

        [JsonProperty(PropertyName = "ruleNumber")]
        public int? RuleNumber { get; set; }

        [JsonProperty(PropertyName = "properties")]
        public IList<FeeRuleProperty> Properties { get; set; }

        /// <summary>
        /// The JSON key "operator" maps to this property; operator is a reserved word in C#.
        /// </summary>
        [JsonProperty(PropertyName = "operator")]
        public string OperatorProperty { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // Comparisons on int? are false when the value is null, so a missing Number passes
            // both checks. For example, 40000 fails here, -1 fails the next check, and 0 and 32767
            // both pass.
            if (Number > 32767)
            {
                throw new ValidationException(ValidationRules.InclusiveMaximum, "Number", 32767);
            }
            if (Number < 0)
            {
                throw new ValidationException(ValidationRules.InclusiveMinimum, "Number", 0);
            }
            // Number is checked first, so if both numbers are out of range the exception names
            // Number.
            if (RuleNumber > 32767)
            {
                throw new ValidationException(ValidationRules.InclusiveMaximum, "RuleNumber", 32767);
            }
            if (RuleNumber < 0)
            {
                throw new ValidationException(ValidationRules.InclusiveMinimum, "RuleNumber", 0);
            }
            if (Properties != null)
            {
                // Null list items are skipped. The first item whose Validate throws ends the loop,
                // and its exception propagates to the caller unchanged.
                foreach (var element in Properties)
                {
                    if (element != null)
                    {
                        element.Validate();
                    }
                }
            }
        }
    }
}
