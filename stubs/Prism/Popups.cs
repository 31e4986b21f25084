// Stand-in for Prism.Plugin.Popups: a navigation service that shows popup pages on the popup stack and goes back
// through it first.
using System.Threading.Tasks;
using Prism.Common;
using Prism.Ioc;
using Prism.Navigation;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace Prism.Plugin.Popups
{
    public class PopupPageNavigationService : PageNavigationService
    {
        public PopupPageNavigationService(IContainerProvider container) : base(container)
        {
        }

        public override async Task<bool> GoBackAsync(NavigationParameters parameters = null, bool? useModalNavigation = null, bool animated = true)
        {
            var popups = PopupNavigation.Instance.PopupStack;
            if (popups.Count == 0)
                return await base.GoBackAsync(parameters, useModalNavigation, animated);
            var popup = popups[popups.Count - 1];
            await PopupNavigation.Instance.PopAsync(animated);
            parameters = parameters ?? new NavigationParameters();
            PageUtilities.OnNavigatedFrom(popup, parameters);
            // GetCurrentPage ignores the popup stack, so when a popup was beneath the one popped,
            // the page under all popups gets OnNavigatedTo; the plugin looks at the popup stack
            // first.
            PageUtilities.OnNavigatedTo(PageUtilities.GetCurrentPage(), parameters);
            return true;
        }

        protected override Task PushAsync(Page top, Page page, bool? useModalNavigation, bool animated)
        {
            if (page is PopupPage popup)
                return PopupNavigation.Instance.PushAsync(popup, animated);
            return base.PushAsync(top, page, useModalNavigation, animated);
        }
    }

}

namespace Prism.Ioc
{
    using Prism.Plugin.Popups;

    public static class PopupRegistrationExtensions
    {
        public static IContainerRegistry RegisterPopupNavigationService(this IContainerRegistry containerRegistry)
        {
            return containerRegistry.Register(typeof(INavigationService), typeof(PopupPageNavigationService));
        }
    }
}
