using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    /// <summary>
    /// The travel documents of a passenger.
    /// </summary>
    public class PassengerTravelDocuments
    {
        public List<PassengerTravelDocument> Items { get; set; } = new List<PassengerTravelDocument>();
    }
}
