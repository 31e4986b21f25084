/*
 * Adjusts trip service behaviour using the current booking by picking a discount code for each
 * passenger type and adding the infant count to the availability sell payload.
 */
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileServices.Models.Interfaces.Services;
using MelnoRia.Services.DllCode.MobileServices.Models.Payloads;
using MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.Services.Services
{
    public class GoTripService : TripService, ITripService
    {
        public override string GetPaxDiscountCode(string PaxType)
        {
            var discount = BookingManager.Instance?.Booking?.DiscountCode;
            var defCode = Application.Current.Resources["DefenseCode"];
            if (string.IsNullOrEmpty(discount) || string.IsNullOrEmpty((string)defCode)) return string.Empty;

            // Adults get any discount code, but children get it only when it equals DefenseCode:
            // with discount "A" and DefenseCode "B", ADT gets "A" and CHD gets an empty string.
            switch (PaxType)
            {
                case "ADT": return discount;
                case "CHD":
                    if (discount == (string)defCode) return discount; break;
            }
            return string.Empty;
        }

        public override AvailabilitySellPayload BuildAvailabilitySellPayload()
        {
            var payload = base.BuildAvailabilitySellPayload();
            // The payload's infant count is set only when positive, otherwise the base value
            // stays.
            if (BookingManager.Instance.Booking.InfantCount > 0)
            {
                payload.InfantCount = BookingManager.Instance.Booking.InfantCount;
            }
            return payload;
        }
    }
}
