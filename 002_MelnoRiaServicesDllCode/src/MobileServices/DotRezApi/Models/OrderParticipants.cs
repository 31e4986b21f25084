/*
 * Wraps a single OrderParticipant under the JSON key "*" and passes validation down to it; a null
 * participant is accepted.
 */
namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Newtonsoft.Json;

    public class OrderParticipants
    {
        public OrderParticipants()
        {
        }

        public OrderParticipants(OrderParticipant asterisk = default(OrderParticipant))
        {
            Asterisk = asterisk;
        }

        [JsonProperty(PropertyName = "*")]
        public OrderParticipant Asterisk { get; set; }

        public virtual void Validate()
        {
            if (Asterisk != null)
            {
                Asterisk.Validate();
            }
        }
    }
}
