using System.Collections.Generic;
using PassengerSSR = MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk.PassengerSsr;

namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    /// <summary>
    /// The passenger SSRs that a sell or delete of SSRs answers.
    /// </summary>
    public class PassengerSSRsModel
    {
        public List<PassengerSSR> PassengerSSRs { get; set; }
    }
}
