/*
 * Declares the contract for the itinerary page: a journey stack, a payment-pending flag and a home
 * button handler.
 */
using System;
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views
{
    public interface IItineraryPage : IBaseContentPage
    {
        StackLayout ItineraryJourneyStack { get; }
        bool IsPaymentPending { get; set; }

        void OnHomeClicked(object o, EventArgs e);
    }
}
