/*
 * Pairs a flight with a fare and derives MarketKey from their two sell keys. Two selections can be
 * compared by this key.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels
{
    public class FlightFareSelectionViewModel : BaseViewModel, IFlightFareSelectionViewModel
    {
        #region Fields

        private string _marketKey;

        #endregion

        #region Properties

        public virtual IFlightViewModel Flight { get; set; }

        public virtual IFareViewModel Fare { get; set; }

        public virtual string MarketKey
        {
            get
            {
                // If either side is unset the key is "", so any two incomplete selections compare
                // equal.
                if (Flight == null || Fare == null) return "";
                // For example, Fare.SellKey "F1" and Flight.SellKey "X9" give "F1|X9".
                _marketKey = $"{Fare.SellKey}|{Flight.SellKey}";
                return _marketKey;
            }

        }

        #endregion

        public FlightFareSelectionViewModel() : base(false, false){}
    }
}
