/*
 * Enum of resource setting kinds; values are numbered from zero in declared order.
 */
namespace MelnoRia.Services.Models
{
    public enum ResourceSettingType
    {
        FestivalEffects,
        All,
        General,
        RetailSettings,
        RestrictedFlight,
        RestrictedFlights,
        GeolocationItemData
    }

}
