namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// Defines the AddOnSettings class
    /// </summary>
    public partial class AddOnSettings
    {
        public AddOnSettings() { }

        /// <summary>
        /// PrimaryParticipant and Participant share the ParticipantSettings type but map to
        /// separate JSON keys, so each is set on its own.
        /// </summary>
        public AddOnSettings(string addOnKey = default(string), CustomerSettings customer = default(CustomerSettings), ParticipantSettings primaryParticipant = default(ParticipantSettings), ParticipantSettings participant = default(ParticipantSettings))
        {
            AddOnKey = addOnKey;
            Customer = customer;
            PrimaryParticipant = primaryParticipant;
            Participant = participant;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets the AddOnKey value.
        /// </summary>
        [JsonProperty(PropertyName = "addOnKey")]
        public string AddOnKey { get; set; }

        /// <summary>
        /// Gets or sets the Customer value.
        /// </summary>
        [JsonProperty(PropertyName = "customer")]
        public CustomerSettings Customer { get; set; }

        /// <summary>
        /// Gets or sets the PrimaryParticipant value.
        /// </summary>
        [JsonProperty(PropertyName = "primaryParticipant")]
        public ParticipantSettings PrimaryParticipant { get; set; }

        /// <summary>
        /// Gets or sets the Participant value.
        /// </summary>
        [JsonProperty(PropertyName = "participant")]
        public ParticipantSettings Participant { get; set; }

    }
}
