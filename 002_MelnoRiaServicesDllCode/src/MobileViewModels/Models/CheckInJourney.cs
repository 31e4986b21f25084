/*
 * Extends Journey with check-in state: whether check-in is possible, UTC open and close times,
 * core status and whether every passenger is checked in. It also holds the booked Journey itself.
 * FirstSegment and PassengerSsrs read segments from that nested Journey when it is set and from
 * this object otherwise, and are JsonIgnore so they are not serialized. PassengerSsrs flattens the
 * SSRs of every passenger segment, skips passengers whose Ssrs is null, and gives an empty list
 * when the segments or their items are null.
 */
using System;
using System.Collections.Generic;
using Quabevik.MelnoRia.Services.Helpers;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using Newtonsoft.Json;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using System.Linq;

namespace MelnoRia.Services.DllCode.MobileViewModels.Models
{
    public class CheckInJourney : Journey
    {
        public bool AllPassengersCheckedIn { get; set; }

        [Obsolete]
        public bool ApiCheckInStatus { get; set; }
        public bool CanCheckIn { get; set; }
        public DateTime? CheckInCloseUtcDate { get; set; }

        [Obsolete("Use CheckInRestrictions to determine why check is not allowed")]
        public List<Error> CheckInError { get; set; }
        public DateTime? CheckInOpenUtcDate { get; set; }

        public CoreCheckInStatus CoreCheckInStatus { get; set; }
        /// <summary>
        /// This is the booked journey that the computed properties prefer. When it is null they
        /// fall back to this object's own Segments.
        /// </summary>
        public Journey Journey { get; set; }

        /// <summary>
        /// The first segment of the booked journey (of this journey when no booked journey is set).
        /// </summary>
        [JsonIgnore]
        public Segment FirstSegment => (Journey ?? this).Segments?.Items?.FirstOrDefault();

        /// <summary>
        /// The SSRs of all passengers on the booked journey's segments.
        /// </summary>
        [JsonIgnore]
        public List<MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk.PassengerSsr> PassengerSsrs =>
            (Journey ?? this).Segments?.Items?.SelectMany(s => s.PassengerSegments).Where(p => p.Ssrs != null).SelectMany(p => p.Ssrs).ToList()
            ?? new List<MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk.PassengerSsr>();
    }
}
