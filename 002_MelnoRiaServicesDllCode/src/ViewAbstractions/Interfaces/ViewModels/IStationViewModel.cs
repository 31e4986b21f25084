/*
 * Data contract for an airport station. It holds codes, names, culture, currency, time zone,
 * coordinates, a distance from the device and a list index. Country, City and Markets are untyped
 * objects, while CountryName, CityName and NameSort are read-only strings.
 */
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels
{
    public interface IStationViewModel
    {
        object Country { get; set; }
        object City { get; set; }
        string CountryName { get; }
        string CountryCode { get; set; }
        string CityName { get; }
        string CultureCode { get; set; }
        string CurrencyCode { get; set; }
        double DistanceFromDevice { get; set; }
        string IATACode { get; set; }
        string Latitude { get; set; }
        string Longitude { get; set; }
        List<object> Markets { get; set; }
        string Name { get; set; }
        string DisplayName { get; set; }
        string NameSort { get; }
        string TimeZoneCode { get; set; }
        int StationIndex { get; set; }
    }
}
