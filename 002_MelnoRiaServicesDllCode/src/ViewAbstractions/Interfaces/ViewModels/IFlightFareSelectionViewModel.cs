/*
 * Contract pairing a selected flight with its selected fare, plus a read-only market key.
 */
namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels
{
    public interface IFlightFareSelectionViewModel
    {
        #region Properties

        IFlightViewModel Flight { get; set; }

        IFareViewModel Fare { get; set; }

        string MarketKey { get; }

        #endregion
    }
}
