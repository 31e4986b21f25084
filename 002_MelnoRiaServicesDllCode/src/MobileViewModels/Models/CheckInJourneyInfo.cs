/*
 * Carries a journey's sell key and segments for check-in, with its arrival date change amount and
 * sign and the NotForGeneralUser flag.
 */
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.MobileServices.Models;

namespace MelnoRia.Services.DllCode.MobileViewModels.Models
{
    public class CheckInJourneyInfo
    {
        public int ArrivalDateChangeAmount { get; set; }
        public string ArrivalDateChangeSign { get; set; }

        public bool NotForGeneralUser { get; set; }
        public Segments Segments { get; set; }
        public string SellKey { get; set; }
    }
}
