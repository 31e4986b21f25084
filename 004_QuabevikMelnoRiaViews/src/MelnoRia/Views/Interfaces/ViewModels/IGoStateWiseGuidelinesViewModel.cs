/*
 * Web-page view-model contract: typed page plus handlers for browser navigating and navigated
 * events.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Views.Components;
using MelnoRia.Views.Interfaces.Views;
using Xamarin.Forms;

namespace MelnoRia.Views.Interfaces.ViewModels
{
    public interface IGoStateWiseGuidelinesViewModel : IBaseViewModel
    {
         IGoStateWiseGuidelines View { get; set; }
         void BrowserNavigated( object sender, WebNavigatedEventArgs e );
         void BrowserNavigating( object sender, WebNavigatingEventArgs e );

    }
}
