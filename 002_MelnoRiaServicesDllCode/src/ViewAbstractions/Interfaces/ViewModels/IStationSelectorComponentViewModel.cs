/*
 * Declares one handler for a station picker tap, given a state flag and an origin station.
 */
namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels
{
    public interface IStationSelectorComponentViewModel
    {
        void StationPickerTapped(bool state, IStationViewModel OriginStation);
    }
}
