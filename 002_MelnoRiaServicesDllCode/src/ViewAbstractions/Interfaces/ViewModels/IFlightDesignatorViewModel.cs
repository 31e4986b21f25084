/*
 * Contract naming a flight by carrier code and flight number, with an optional one-character
 * suffix.
 */
namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels
{
    public interface IFlightDesignatorViewModel
    {
        #region Properties

        string CarrierCode { get; set; }

        string FlightNumber { get; set; }

        /// <summary>
        /// Nullable, so a designator may have no suffix.
        /// </summary>
        char? OpSuffix { get; set; }

        #endregion
    }
}
