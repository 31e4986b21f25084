using SQLite;

namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    /// <summary>
    /// A stored boarding pass row of the older boarding pass tables.
    /// </summary>
    public class PassengerBoardingPass
    {
        [PrimaryKey]
        public string Key { get; set; }
    }
}
