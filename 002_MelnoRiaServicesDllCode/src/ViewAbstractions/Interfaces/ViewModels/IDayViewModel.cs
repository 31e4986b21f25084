/*
 * Contract for a single day's view model: date, style and background, low-fare strings, an
 * optional IFlightDateViewModel whose presence HasFlightDate reports, and a fare selection
 * command.
 */
namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels
{
    using System;
    using System.Windows.Input;
    using Prism.Navigation;
    using Views;
    using Xamarin.Forms;

    public interface IDayViewModel : IBaseViewModel
    {
        Color Background { get; set; }

        Style CurrentStyle { get; set; }

        DateTime Date { get; set; }

        IFlightDateViewModel FlightDate { get; set; }

        bool HasAttemptedSearch { get; set; }

        /// <summary>
        /// Read-only; implementations derive it rather than callers setting it.
        /// </summary>
        bool HasFlightDate { get; }

        string ImageSource { get; set; }

        bool IsSelected { get; set; }

        string LowFareCost { get; set; }

        string LowFareDate { get; set; }

        string LowFareCurrency { get; }

        ICommand SelectedFareCommand { get; }

        void Setup(int direction);

        void Init();

        void SelectFirstFareOrSelectedFare();

        string TruncateLongString(string str, int maxLength);

        void UpdateView(IDayView content);

        /// <summary>
        /// Lets outside code raise a property-change notification for the named property.
        /// </summary>
        void FirePropertyChangedEvent(string propertyName);
    }
}
