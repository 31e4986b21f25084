/*
 * Declares the contract for the station list. It holds all stations and a nearest station with its
 * set flag, and filters by text or by valid markets. Init takes a destination-mode flag and the
 * chosen origin station.
 */
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels
{
    public interface IStationsViewModel
    {
        bool IsNearestStationSet { get; set; }
        IStationViewModel NearestStation { get; set; }
        List<IStationViewModel> Stations { get; set; }

        void AddMetrics();
        List<IStationViewModel> FilterValidMarkets(List<object> markets);
        List<IStationViewModel> InitStationsList();
        void FilterStations(string filter);
        void Init(bool isDestinationMode, IStationViewModel originStation);
        void ShouldActionSlidingMenu(bool v);
    }
}
