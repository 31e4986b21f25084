/*
 * Plain view model for a flight designator: a carrier code, a flight number and a nullable
 * OpSuffix character.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels
{
    public class FlightDesignatorViewModel : BaseViewModel, IFlightDesignatorViewModel
	{
        public virtual string CarrierCode { get; set; }

        public virtual string FlightNumber { get; set; }

        public virtual char? OpSuffix { get; set; }

        public FlightDesignatorViewModel() : base(false, false) {}
    }
}
