/*
 * Stores a device's longitude and latitude as an SQLite row keyed by Longitude.
 */
using SQLite;

namespace MelnoRia.Services.DllCode.MobileViewModels.Models
{
    public class DeviceLocation
    {
        [PrimaryKey]
        public double Longitude { get; set; }
        public double Latitude { get; set; }
    }
}
