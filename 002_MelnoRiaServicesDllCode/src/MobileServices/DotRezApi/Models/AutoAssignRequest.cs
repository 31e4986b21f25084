using Newtonsoft.Json;
using System.Collections;
using System.Collections.Generic;
using Microsoft.Rest;

namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    public partial class AutoAssignRequest
    {
        /// <summary>
        /// Initializes a new instance of the AutoAssignRequest class.
        /// </summary>
        public AutoAssignRequest()
        {
            // The parameterless constructor leaves every preference unset. Nothing here requires a
            // value.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the AutoAssignRequest class.
        /// </summary>
        /// <param name="preferences">Gets or sets seat number
        /// preferences</param>
        /// <param name="waiveFee">Gets or sets waive fee which
        /// override seat fee</param>
        /// <param name="seatedNearPrimary">Gets or sets list of
        /// identifiers of passengers to sit near</param>
        /// <param name="inventoryControl">Gets or sets inventory
        /// control</param>
        public AutoAssignRequest(SeatPreferences preferences = default(SeatPreferences), bool? waiveFee = default(bool?), System.Collections.Generic.IList<string> seatedNearPrimary = default(System.Collections.Generic.IList<string>), string inventoryControl = default(string))
        {
            // This type has no Validate method, so none of these fields is checked before sending.
            Preferences = preferences;
            // WaiveFee is nullable, so an unset value is distinct from false.
            WaiveFee = waiveFee;
            // The passenger identifier list is kept by reference, not copied.
            SeatedNearPrimary = seatedNearPrimary;
            // InventoryControl is free text with no length rule here.
            InventoryControl = inventoryControl;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets seat number preferences
        /// </summary>
        [JsonProperty(PropertyName = "preferences")]
        public SeatPreferences Preferences { get; set; }

        /// <summary>
        /// Gets or sets waive fee which override seat fee
        /// </summary>
        [JsonProperty(PropertyName = "waiveFee")]
        public bool? WaiveFee { get; set; }

        /// <summary>
        /// Gets or sets list of identifiers of passengers to sit near
        /// </summary>
        [JsonProperty(PropertyName = "seatedNearPrimary")]
        public System.Collections.Generic.IList<string> SeatedNearPrimary { get; set; }

        /// <summary>
        /// Gets or sets inventory control
        /// </summary>
        [JsonProperty(PropertyName = "inventoryControl")]
        public string InventoryControl { get; set; }

    }
}
