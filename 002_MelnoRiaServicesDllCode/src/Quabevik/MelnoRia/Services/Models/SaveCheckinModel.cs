using System;
using System.Collections.Generic;

namespace Quabevik.MelnoRia.Services.Models
{
    /// <summary>
    /// What the airline API is told about a web check-in under way: the booking, route and
    /// passengers, the answers given and any restriction met. One at a time, cleared per check-in.
    /// </summary>
    public class SaveCheckinModel
    {
        private static SaveCheckinModel _instance;

        public static SaveCheckinModel Instance => _instance ?? (_instance = new SaveCheckinModel());

        public long pnrCheckIn_ID { get; set; }
        public string pnr { get; set; }
        public string origin { get; set; }
        public string destination { get; set; }
        public string route { get; set; }
        public DateTime departureDate { get; set; }
        public string flightNumber { get; set; }
        public string emailAddess { get; set; }
        public string phoneNumber { get; set; }
        public string agentId { get; set; }
        public string checkinRoleCode { get; set; }
        public int domSegmentCount { get; set; }
        public int intlSegmentCount { get; set; }
        public bool isMobileApp { get; set; }
        public bool isMobileResponsive { get; set; }
        public bool isAndroid { get; set; }
        public bool isAddressFilled { get; set; }
        public bool isSecurityInfoAccept { get; set; }
        public bool isRestricted { get; set; }
        public string restrictedPAXIDs { get; set; }
        public bool nvtrCanCheckin { get; set; }
        public bool nvtrHasRestrictedSSRs { get; set; }
        public string nvtrRestrictedSSRCodes { get; set; }
        public bool paymentDue { get; set; }
        public bool paymentSuccess { get; set; }
        public bool IsBoardingPass { get; set; }
        public bool IsPassportDetails { get; set; }
        public List<SaveCheckInPassenger> PassengerList { get; set; } = new List<SaveCheckInPassenger>();
        public SaveCheckinException CheckinException { get; set; }

        /// <summary>
        /// Starts afresh for the next check-in.
        /// </summary>
        public void Clear()
        {
            _instance = new SaveCheckinModel();
        }
    }

    /// <summary>
    /// A passenger of the check-in reported to the airline API.
    /// </summary>
    public class SaveCheckInPassenger
    {
        public long pnrCheckIn_ID { get; set; }
        public string passengerKey { get; set; }
        public string passengerName { get; set; }
        public string passengerType { get; set; }
        public string discountCode { get; set; }
        public bool hasInfant { get; set; }
    }

    /// <summary>
    /// A failure met during the check-in, reported to the airline API.
    /// </summary>
    public class SaveCheckinException
    {
        public long pnR_CheckinId { get; set; }
        public string page { get; set; }
        public string details { get; set; }
        public string exceptionMessage { get; set; }
    }
}
