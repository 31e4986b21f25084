/*
 * View-model contract for an in-app web page, with handlers for navigating and navigated events.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Views.Components;
using MelnoRia.Views.Interfaces.Views;
using Xamarin.Forms;

namespace MelnoRia.Views.Interfaces.ViewModels
{
    public interface IGoXtrasWebViewModel : IBaseViewModel
    {
        IGoXtrasWeb View { get; set; }
        void BrowserNavigated(object sender, WebNavigatedEventArgs e);
        void BrowserNavigating(object sender, WebNavigatingEventArgs e);
    }
}
