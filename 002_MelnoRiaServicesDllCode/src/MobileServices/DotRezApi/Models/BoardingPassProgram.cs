namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// Boarding pass program.
    /// </summary>
    public partial class BoardingPassProgram
    {
        /// <summary>
        /// Initializes a new instance of the BoardingPassProgram class.
        /// </summary>
        public BoardingPassProgram()
        {
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the BoardingPassProgram class.
        /// </summary>
        public BoardingPassProgram(string name = default(string), string number = default(string), string levelName = default(string))
        {
            // The name, number and level name are stored as passed. This class has no Validate
            // method, so none of the three strings is checked for length or null.
            Name = name;
            Number = number;
            LevelName = levelName;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets the program name.
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the program number.
        /// </summary>
        [JsonProperty(PropertyName = "number")]
        public string Number { get; set; }

        /// <summary>
        /// Gets or sets the program level name.
        /// </summary>
        [JsonProperty(PropertyName = "levelName")]
        public string LevelName { get; set; }

    }
}
