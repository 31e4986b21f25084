/*
 * Extends the shared passenger-details contract with this app's extra inputs. These are
 * nationality, gender and country pickers, and street address, city and postal code entries. They
 * also cover emergency-contact ISD, area and number entries, and email, mobile ISD and mobile
 * number entries. Entries are typed as INavigatableVisualElement so callers can treat them as
 * steps in a form sequence.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;

namespace Quabevik.MelnoRia.Views.Interfaces.Components
{
    public interface IGoPassengerDetailsComponent : IPassengerDetailsComponent
    {
        ICustomPicker NationalityPicker { get; set; }
        ICustomPicker GenderPicker { get; set; }
        INavigatableVisualElement StreetAddressEntry { get; set; }
        INavigatableVisualElement CityEntry { get; set; }
        INavigatableVisualElement PostalCodeEntry { get; set; }
        ICustomPicker CountryPicker { get; set; }
        INavigatableVisualElement EmergencyIsdCodeEntry { get; set; }
        INavigatableVisualElement EmergencyAreaCodeEntry { get; set; }
        INavigatableVisualElement EmergencyNumberEntry { get; set; }
        INavigatableVisualElement EmailEntry { get; set; }
        INavigatableVisualElement MobileIsdCodeEntry { get; set; }
        INavigatableVisualElement MobileNumberEntry { get; set; }
    }
}
