/*
 * Pairs journeys and passengers for a seat assignment and flags whether the passengers sit
 * together.
 */
using MelnoRia.Services.DllCode.MobileServices.Models;

namespace MelnoRia.Services.DllCode.MobileViewModels.Models
{
    public class AssignedSeats
    {
        public Journeys Journeys { get; set; }        
        public Passengers Passengers { get; set; }
        public bool SeatedTogether { get; set; }

    }
}
