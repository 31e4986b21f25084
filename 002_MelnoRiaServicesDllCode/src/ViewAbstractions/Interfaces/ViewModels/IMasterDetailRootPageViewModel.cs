/*
 * Contract for a master-detail root page: flags for gestures and for whether the menu is shown,
 * plus setup of a subscriber on the master page and of listeners on the page and its navigation.
 */
namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels
{
    using Prism.Navigation;
    using Xamarin.Forms;

    public interface IMasterDetailRootPageViewModel
    {
        bool IsGestureEnabled { get; set; }

        bool IsPresented { get; set; }

        void SetupSubscriber(Page master);

        void SetupListeners(MasterDetailPage masterDetailPage, INavigation navigation);
    }
}
