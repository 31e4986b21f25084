/*
 * Builds a comma-separated flight designator string for a journey and caches it in a backing
 * field. It uses the journey's segment items when they exist, and otherwise the flight designators
 * from the seat segment keys.
 */
namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    using global::MelnoRia.Services.DllCode.MobileViewModels.Models;
    using global::MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
    using System.Linq;

    public class GoJourneyViewModel : JourneyViewModel
    {
        private string _goFlightDesignators;
        private string _tripinfo;

        public override string FlightDesignators
        {
            get
            {
                // After a non-empty value is cached, it is returned as is. Later changes to
                // Journey don't show up unless the setter clears the field first.
                if (!string.IsNullOrEmpty(this._goFlightDesignators)) return this._goFlightDesignators;

                // Each segment gives carrier code, a space, flight number and suffix. For example,
                // carrier "XY", number "123" and an empty suffix give "XY 123".
                var flightDesignators = Journey?.Segments?.Items != null ? Journey?.Segments?.Items?.Select(s => $"{ s.FlightDesignator.CarrierCode } { s.FlightDesignator.FlightNumber }{ s.FlightDesignator.OpSuffix }").ToList() : JourneyWithSeatAssignmentKeys?.SeatSegmentKeys?.Select(s => s.flightDesignator).ToList();

                if (flightDesignators != null && flightDesignators.Any())
                {
                    var flightDesignationValues = string.Join(", ", flightDesignators);
                    this._goFlightDesignators = string.IsNullOrEmpty(this._goFlightDesignators) ? flightDesignationValues : $"{ this._goFlightDesignators }, { flightDesignationValues }";
                }

                // If no designators are found, this returns the null or empty field and caches
                // nothing, so the next get tries again.
                return this._goFlightDesignators;
            }

            set => this.SetObservableProperty(ref this._goFlightDesignators, value);
        }

        public override Journey Journey
        {
            get => base.Journey;
            set => base.Journey = value;
        }

        public string TripInfo
        {
            get => this._tripinfo;
            set => this._tripinfo = value;
        }

    }
}
