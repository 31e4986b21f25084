/*
 * Declares the contract for the journeys list page: initialisation from a string, item tap and
 * home button handlers, and cleanup.
 */
using System;
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views
{
    public interface IJourneysPage : IBaseContentPage
    {
        void OnCleanUp();
        void OnHomeButtonClicked(object o, EventArgs e);
        void OnItemTapped(object o, ItemTappedEventArgs e);
        void Init(string args);
    }
}
