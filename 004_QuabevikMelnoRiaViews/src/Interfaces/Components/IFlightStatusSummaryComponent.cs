/*
 * Summary component contract with a write-only background colour, a BindingContext and two
 * visibility toggles.
 */
using Xamarin.Forms;

namespace Quabevik.MelnoRia.Views.Interfaces.Components
{
    public interface IFlightStatusSummaryComponent
    {
        Color BackgroundColor { set; }
        object BindingContext { get; set; }

        void IsJourneyTypeVisible(bool v);
        void IsDurationAndJourneyTypeVisible(bool v);
    }
}
