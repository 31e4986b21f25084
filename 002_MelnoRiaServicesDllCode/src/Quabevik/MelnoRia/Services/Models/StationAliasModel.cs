namespace Quabevik.MelnoRia.Services.Models
{
    /// <summary>
    /// Another name a station is searched by.
    /// </summary>
    public class StationAliasModel
    {
        public string iataCode { get; set; }

        public string aliaseName { get; set; }
    }
}
