namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// Compartment layout data that is never validated. All numbers are nullable, so a missing
    /// value stays null rather than becoming 0.
    /// </summary>
    public class CompartmentInformation
    {
        /// <summary>
        /// Initializes a new instance of the CompartmentInformation class.
        /// </summary>
        public CompartmentInformation()
        {
        }

        /// <summary>
        /// Initializes a new instance of the CompartmentInformation class.
        /// </summary>
        public CompartmentInformation(int? availableUnits = default(int?), string designator = default(string), int? length = default(int?), int? width = default(int?), int? sequence = default(int?), int? orientation = default(int?), IList<UnitInformation> units = default(IList<UnitInformation>))
        {
            // No relationship between AvailableUnits and the number of entries in Units is
            // enforced here.
            this.AvailableUnits = availableUnits;
            this.Designator = designator;
            this.Length = length;
            this.Width = width;
            this.Sequence = sequence;
            this.Orientation = orientation;
            // The units list is stored by reference and can be null.
            this.Units = units;
        }

        /// <summary>
        /// Gets or sets availableUnits
        /// </summary>
        [JsonProperty(PropertyName = "availableUnits")]
        public int? AvailableUnits { get; set; }

        /// <summary>
        /// Gets or sets designator
        /// </summary>
        [JsonProperty(PropertyName = "designator")]
        public string Designator { get; set; }

        /// <summary>
        /// Gets or sets length
        /// </summary>
        [JsonProperty(PropertyName = "length")]
        public int? Length { get; set; }

        /// <summary>
        /// Gets or sets width
        /// </summary>
        [JsonProperty(PropertyName = "width")]
        public int? Width { get; set; }

        /// <summary>
        /// Gets or sets sequence
        /// </summary>
        [JsonProperty(PropertyName = "sequence")]
        public int? Sequence { get; set; }

        /// <summary>
        /// Gets or sets orientation
        /// </summary>
        [JsonProperty(PropertyName = "orientation")]
        public int? Orientation { get; set; }

        /// <summary>
        /// Gets or sets units
        /// </summary>
        [JsonProperty(PropertyName = "units")]
        public IList<UnitInformation> Units { get; set; }
    }
}
