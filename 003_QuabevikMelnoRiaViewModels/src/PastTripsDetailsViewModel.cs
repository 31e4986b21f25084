/*
 * Builds a details view model whose ObjTrips collection is filled at construction with two fixed
 * trips between DELHI and CHENNAI. Each trip carries its route codes, times, baggage weights, PNR,
 * seats, day and flight number as strings. Nothing here loads data or changes the collection
 * later, and View is a plain settable property with no logic.
 */
using Quabevik.MelnoRia.Services.Interfaces;
using Quabevik.MelnoRia.Services.Models;
using Quabevik.MelnoRia.Views;
using System.Collections.ObjectModel;
using Xamarin.Forms;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using Quabevik.MelnoRia.Services.Services;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using Quabevik.MelnoRia.Services.Helpers;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;

namespace Quabevik.MelnoRia.ViewModels
{
    public class PastTripsDetailsViewModel : BaseViewModel, IPastTripsDetailsViewModel
    {
        public ObservableCollection<GoTripsDetails> ObjTrips { get; set; }


        public virtual IPastTripsDetailsPage View { get; set; }

        public PastTripsDetailsViewModel():base(false, false)
        {
            // The second entry mirrors the first, swapping source, destination and short codes,
            // with its own PNR, seats, times and flight number.
            ObjTrips = new ObservableCollection<GoTripsDetails>() { new GoTripsDetails() {Source="DELHI",Destination="CHENNAI",SourceShort="DEL",Destinationshort="MAA",StartTime="15:20",DestinationTime="18:20",CabinWeight="7",CheckinWeight="15",PnrNumber="CX82DJ9",SeatNumbers="S1,S2,S3,S4",TimeEstimate="2h30m",TravelDay="THU,MAR 01",FlightNumber="G8 510" },
                new GoTripsDetails() {Source="CHENNAI",Destination="DELHI",SourceShort="MAA",Destinationshort="DEL",StartTime="11:20",DestinationTime="15:20",CabinWeight="7",CheckinWeight="15",PnrNumber="CX84FH0",SeatNumbers="F1,F2,F3,F4",TimeEstimate="2h30m",TravelDay="MON,MAR 01",FlightNumber="G8 950" }
            };
        }
    }
}
