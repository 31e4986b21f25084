using SQLite;

namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    /// <summary>
    /// A country of the reservation system's resources.
    /// </summary>
    public class Country
    {
        [PrimaryKey]
        public string Code { get; set; }

        public string Name { get; set; }
    }
}
