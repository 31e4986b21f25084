/*
 * Declares the contract for a charges component: airfare labels, a service charges layout, a
 * journey summary, journey objects, and the tap handler that opens fare rules.
 */
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views
{
    public interface IChargesComponent : IContentComponentBase
    {
        Label AirfareChargeLabel { get; }
        Label AirfareCurrencyLabel { get; }
        /// <summary>
        /// Redeclared with new, hiding the BindingContext inherited from the base contract.
        /// </summary>
        new object BindingContext { get; set; }
        object Journey { get; set; }
        IJourneySummaryComponent JourneySummaryComponent { get; }
        object JourneyWithSeatAssignmentKeys { get; set; }
        StackLayout ServiceChargesLayout { get; }

        void OnDisplayFareRulesPage(object o, TappedEventArgs e);
    }
}
