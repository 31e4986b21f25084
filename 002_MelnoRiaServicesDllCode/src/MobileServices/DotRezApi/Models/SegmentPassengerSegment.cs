namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// This is a wrapper whose only member maps to the JSON key "*". It holds one PassengerSegment
    /// under that literal key.
    /// </summary>
    public class SegmentPassengerSegment
    {
        /// <summary>
        /// Initializes a new instance of the SegmentPassengerSegment class.
        /// </summary>
        public SegmentPassengerSegment()
        {
        }

        /// <summary>
        /// Initializes a new instance of the SegmentPassengerSegment class.
        /// </summary>
        public SegmentPassengerSegment(PassengerSegment asterisk = default(PassengerSegment))
        {
            Asterisk = asterisk;
        }

        /// <summary>
        /// The JSON name is the literal asterisk, so renaming this property does not change the
        /// wire format.
        /// </summary>
        [JsonProperty(PropertyName = "*")]
        public PassengerSegment Asterisk { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            if (Asterisk != null)
            {
                Asterisk.Validate();
            }
        }
    }
}
