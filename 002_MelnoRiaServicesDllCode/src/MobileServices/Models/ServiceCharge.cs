using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    /// <summary>
    /// A charge as the app models read it; the booking model's service charge.
    /// </summary>
    public class ServiceCharge : Booking.nsk.ServiceCharge
    {
        public Tax ToTax()
        {
            return new Tax { ChargeCode = Code, Amount = Amount };
        }

        public Fee ToFee()
        {
            return new Fee { ChargeCode = Code, Amount = Amount };
        }
    }
}
