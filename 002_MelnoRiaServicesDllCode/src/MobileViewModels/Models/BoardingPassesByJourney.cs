/*
 * Carries the booking contact with the journeys its boarding passes belong to. Contact is the
 * booking view model type, chosen by the alias above.
 */
using System.Collections.Generic;
using MelnoRia.Services.DllCode.MobileServices.Models;
using Contact = MelnoRia.Services.DllCode.MobileViewModels.Models.Booking.Contact;

namespace MelnoRia.Services.DllCode.MobileViewModels.Models
{
    public class BoardingPassesByJourney
    {
        public Contact Contact { get; set; }
        public List<Journey> Journeys { get; set; }
    }

}
