/*
 * Declares the contract for a journey summary, exposing its background colour and binding context.
 */
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views
{
    public interface IJourneySummaryComponent
    {
        Color SummaryBackgroundColor { get; set; }
        object BindingContext { get; set; }
    }
}
