namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public partial class GateInformation
    {
        /// <summary>
        /// Initializes a new instance of the GateInformation class.
        /// </summary>
        public GateInformation()
        {
        }

        /// <summary>
        /// Initializes a new instance of the GateInformation class.
        /// </summary>
        public GateInformation(string estimatedGate = default(string), string actualGate = default(string))
        {
            // Both gates are optional and are stored as given until Validate runs.
            EstimatedGate = estimatedGate;
            ActualGate = actualGate;
            CustomInit();
        }

        /// <summary>
        /// Partial method for custom initialization logics if defined
        /// </summary>
        partial void CustomInit();

        [JsonProperty(PropertyName = "estimatedGate")]
        public string EstimatedGate { get; set; }

        [JsonProperty(PropertyName = "actualGate")]
        public string ActualGate { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // Each gate is checked on its own and may be null. Non-null values may be up to 4
            // characters, so "A12B" passes and "A123B" throws.
            if (EstimatedGate != null)
            {
                if (EstimatedGate.Length > 4)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "EstimatedGate", 4);
                }
                if (EstimatedGate.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "EstimatedGate", 0);
                }
            }
            // ActualGate is checked after EstimatedGate, so when both are too long the estimated
            // gate error is the one reported.
            if (ActualGate != null)
            {
                if (ActualGate.Length > 4)
                {
                    throw new ValidationException(ValidationRules.MaxLength, "ActualGate", 4);
                }
                if (ActualGate.Length < 0)
                {
                    throw new ValidationException(ValidationRules.MinLength, "ActualGate", 0);
                }
            }
        }
    }
}
