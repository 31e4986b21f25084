/*
 * Request data for a boarding pass: booking record locator, email, origin, departure time, the
 * passenger names wanted and an isDuplicate flag.
 */
using System;
using System.Collections.Generic;

namespace Quabevik.MelnoRia.Services.Models
{
    public class MelnoRiaBoardingPassRequest
    {
        public string RecordLocator { get; set; }
        public string EmailAddress { get; set; }
        public string Origin { get; set; }
        public DateTime departureTime { get; set; }
        public List<Name> PassengerNames { get; set; }
        public bool isDuplicate { get; set; }
    }

}
