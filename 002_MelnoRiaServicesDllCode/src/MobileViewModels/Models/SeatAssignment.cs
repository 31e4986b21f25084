/*
 * Holds the journeys of a seat assignment as a settable list that stays null until assigned.
 */
namespace MelnoRia.Services.DllCode.MobileViewModels.Models
{
    public class SeatAssignment
    {
        public System.Collections.Generic.List<MelnoRia.Services.DllCode.MobileViewModels.Models.Journey> journeys {
            get;
            set;
        }
        public SeatAssignment()
        {
        }
    }
}
