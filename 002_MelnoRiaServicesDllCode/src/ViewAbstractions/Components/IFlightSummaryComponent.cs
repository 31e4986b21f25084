/*
 * A flight summary view with a background colour, a binding context, and two visibility switches
 * that each take a bool.
 */
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Components
{
    public interface IFlightSummaryComponent
    {
        Color BackgroundColor { get; set; }

        object BindingContext { get; set; }

        void IsJourneyTypeVisible(bool v);
        void IsDurationAndJourneyTypeVisible(bool v);
    }
}
