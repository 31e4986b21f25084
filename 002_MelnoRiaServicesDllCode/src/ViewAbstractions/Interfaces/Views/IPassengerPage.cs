/*
 * Minimal page contract that exposes only the root StackLayout of the passenger panel, as a
 * read-only property.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Components;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views
{
    public interface IPassengerPage
    {
        StackLayout PassengerPanelRoot { get; }
    }
}
