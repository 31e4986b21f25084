/*
 * Narrows the cabin-upgrade journey list to the one journey now being checked in. It finds the
 * booking's check-in journey whose sell key matches CheckInManager's current journey and returns
 * it in a new list.
 */
namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    using global::MelnoRia.Services.DllCode.MobileViewModels.Models;
    using global::MelnoRia.Services.DllCode.MobileViewModels.Models.Booking;
    using global::MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Define the <see cref="GoCheckInUpgradeCabinViewModel" />
    /// </summary>
    public class GoCheckInUpgradeCabinViewModel : GoUpgradeCabinPageViewModel
    {
        /// <summary>
        /// Gets the Journeys
        /// </summary>
        public override List<Journey>? Journeys
        {
            get
            {
                var journeys = new List<Journey>();
                // If there is no booking detail, no check-in journey list or no matching entry,
                // journey stays null and the getter returns an empty list, not null.
                var journey = BookingManager.Instance.BookingDetail?.CheckInJourneys?
                    .FirstOrDefault(x=> x.Journey?.SellKey == CheckInManager.Instance?.Journey?.SellKey)
                    ?.Journey;
                if (journey != null)
                {
                    journeys.Add(journey);
                }

                return journeys;
            }
        }
    }
}
