/*
 * Reads check-in JSON responses and stores boarding passes on shared manager singletons. The
 * per-user method depends on BoardingPassManager already holding its journey keys, because their
 * count decides how many response entries are read. Each entry is then matched to a booking
 * journey before it is stored.
 */
namespace MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers
{
    using System.Linq;

    using MelnoRia.Services.DllCode.MobileServices.Models;
    using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
    using Newtonsoft.Json.Linq;
    using Xamarin.Forms;
    using BoardingPassesCollection = MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.BoardingPassesCollection;

    public class CheckInServiceHelper : BaseHelper
    {
        /// <summary>
        /// Returns true on every call without reading content.
        /// </summary>
        public bool ParseAndLoad(JObject content)
        {
            return true;

        }

        public bool ParseBoardingPassesByJourney(JObject content)
        {
            if(content == null)
            {
                return false;
            }

            JToken contentData = content["data"];
            // The result is visible only through CheckInManager. This method returns false whether
            // or not a collection was stored.
            CheckInManager.Instance.BoardingPassesCollection = contentData.ToObject<BoardingPassesCollection>();

            return false;
        }

        public bool ParseUserBoardingPasses(JObject content)
        {
            if (content == null)
            {
                return false;
            }

            JToken contentData = content["data"];
            // With 2 keys, the loop reads "boardingPassByJourney0" and "boardingPassByJourney1".
            // Each of these holds a nested "boardingPassByJourney" object.
            int count = BoardingPassManager.Instance.BoardingPassesJourneyKeys.Count;

            for (int i = 0; i < count; i++)
            {
                BoardingPassesCollection response = contentData["boardingPassByJourney" + i]["boardingPassByJourney"].ToObject<BoardingPassesCollection>();
                if (response?.BoardingPasses != null && response.BoardingPasses.Any())
                {
                    // The origin of the first pass's first segment, together with the record
                    // locator, identifies which booking journey the passes belong to.
                    var firstSegment = response.BoardingPasses?.FirstOrDefault()?.Segments
                        ?.FirstOrDefault();
                    if (firstSegment != null)
                    {
                        // Bookings are scanned in order. The break below stops the scan at the
                        // first booking whose check-in journeys contain a match.
                        foreach (var booking in UserManager.Instance.Bookings.BookingData)
                        {
                            if (booking.CheckInJourneys != null && booking.CheckInJourneys.Any())
                            {
                                // A journey matches on record locator and on the origin of its
                                // designator. Find returns the first such journey, or null.
                                var item = booking.CheckInJourneys
                                    .Find(cij => 
                                                cij.Journey.RecordLocator == response.RecordLocator
                                                && cij.Journey.Designator.Origin == firstSegment.Designator.Origin);
                                if (item != null)
                                {
                                    var journey = item.Journey;
                                    BoardingPassManager.Instance.StoreAndLoadBoardingPass(journey, response);
                                    break;
                                }
                            }
                        }


                    }
                }

            }

            // Returns false on every path. Results are seen only through BoardingPassManager.
            return false;
        }
    }
}
