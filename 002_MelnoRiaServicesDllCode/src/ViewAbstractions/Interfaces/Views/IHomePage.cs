/*
 * Declares the contract for the home page: a book-a-flight button and its click handler, banner
 * and button panel animations, UI updating and cleanup.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views
{
    public interface IHomePage : IBaseContentPage
    {
        Button BookAFlightButton { get; }

        Task AnimateBanner();
        Task<bool> AnimateButtonPanel();
        void BtnBookAFlightClicked(object o, EventArgs e);
        void OnCleanUp();
        void UpdateUI();
    }
}
