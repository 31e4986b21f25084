/*
 * View-model contract holding only a typed reference to the past-trip details page.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Models;
using Quabevik.MelnoRia.Services.Services;
using Xamarin.Essentials;

namespace Quabevik.MelnoRia.Views
{
    public interface IPastTripsDetailsViewModel
    {

        IPastTripsDetailsPage View { get; set; }
    }
}
