/*
 * Drives the app's master-detail root page. It maps MessagingCenter messages on the master-detail
 * topic to menu selections and sliding-menu state. It handles menu choices by running actions,
 * opening modal pages or replacing the detail page. SetupSubscriber needs a master page that
 * implements IMenuPage, and SetupListeners needs a page whose master has an IBaseViewModel binding
 * context. Opening the menu also asks for the boarding-pass count to be refreshed.
 */
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileServices.Models;
using System.ComponentModel;
using Xamarin.Forms;


namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels.PageControllers
{
    public class MasterDetailRootPageViewModel : IMasterDetailRootPageViewModel
    {
        /// <summary>
        /// Set by the Disable_Sliding_Menu and Enable_Sliding_Menu messages.
        /// </summary>
        public virtual bool IsGestureEnabled { get; set; }
        public virtual bool IsPresented { get; set; }

        public virtual void SetupSubscriber(Page master)
        {
            // Subscribes with this instance as the subscriber; flags not listed below are ignored.
            MessagingCenter.Subscribe<Message>(this, Constants.Topics.MASTERDETAIL, (Message args) =>
            {
                switch (args.Flag)
                {
                    case "NavigateTo_FlightStatus":
                        ((IMenuPage)master).SetSelectedItem(ViewAbstractions.DataStore.MenuOptions.FlightStatus);
                        break;
                    case "NavigateTo_CheckIn":
                        ((IMenuPage)master).SetSelectedItem(ViewAbstractions.DataStore.MenuOptions.CheckIn);
                        break;
                    case "NavigateTo_BoardingPass":
                        ((IMenuPage)master).SetSelectedItem(ViewAbstractions.DataStore.MenuOptions.MyPasses);
                        break;
                    case "NavigateTo_ManageBooking":
                        ((IMenuPage)master).SetSelectedItem(ViewAbstractions.DataStore.MenuOptions.Manage);
                        break;
                    case "NavigateTo_Home":
                        ((IMenuPage)master).SetSelectedItem(ViewAbstractions.DataStore.MenuOptions.Home);
                        break;
                    case "NavigateTo_SearchView":
                        ((IMenuPage)master).SetSelectedItem(ViewAbstractions.DataStore.MenuOptions.BookAFlight);
                        break;
                    case "NavigateTo_MyBookings":
                        ((IMenuPage)master).SetSelectedItem(ViewAbstractions.DataStore.MenuOptions.MyBookings);
                        break;
                    case "Disable_Sliding_Menu":
                        IsGestureEnabled = false;
                        break;
                    case "Enable_Sliding_Menu":
                        IsGestureEnabled = true;
                        break;
                    // Flips the menu between shown and hidden.
                    case "Action_Sliding_Menu":
                        if (IsPresented)
                            IsPresented = false;
                        else
                            IsPresented = true;
                        break;
                }
            });
        }

        /// <summary>
        /// Sends the member count message when a user is logged in, and the anonymous count message
        /// otherwise.
        /// </summary>
        private void updateBoardingPassCounter()
        {
            if (UserManager.Instance.IsLoggedIn)
                MessagingCenterWrapper.SendOnMainThread(this, "Update_Member_Boarding_Pass_Count");
            else
                MessagingCenterWrapper.SendOnMainThread(this, "Update_Anon_Boarding_Pass_Count");
        }

        public virtual void SetupListeners(MasterDetailPage masterDetailPage, INavigation navigation)
        {
            // Refreshes the counter only when IsPresented changes to true, that is, when the menu
            // opens.
            masterDetailPage.PropertyChanged += new PropertyChangedEventHandler((sender, e) =>
            {
                if (e.PropertyName == "IsPresented" && masterDetailPage.IsPresented)
                {
                    updateBoardingPassCounter();
                }

            });

            var viewModel = masterDetailPage.Master.BindingContext as IBaseViewModel;
            // Replaces any menu callback the master's view model already had.
            viewModel.OnGlobalMenuSelect = new System.Action<object>((pageImplementation) =>
            {
                var pi = pageImplementation as PageImplementation;
                // An item with no page but with an action runs that action and marks a sliding
                // action. A modal item is pushed in a new navigation page over the current one.
                // Any other item runs its action, if it has one, and becomes the new detail page.
                if(pi.Page == null && pi.Action != null)
                {
                    pi.Action();
                    ((IMenuPage)masterDetailPage.Master).SetSelectedItem("Invoke_Sliding_Action");
                }
                else if (pi.IsModal)
                {
                    // PushModalAsync is not awaited, so the menu closes without waiting for the
                    // push.
                    navigation.PushModalAsync(new BaseNavigationPage(pi.Page, true, true));
                    ((IMenuPage)masterDetailPage.Master).SetSelectedItem("Modal_Sliding_Action");
                }
                else
                {
                    if (pi.Action != null)
                        pi.Action();
                    // An existing BaseNavigationPage detail has its navigation stack destroyed
                    // before it is replaced.
                    if (masterDetailPage.Detail is BaseNavigationPage)
                    {
                        (masterDetailPage.Detail as BaseNavigationPage).DestoryNavigationStack();
                        masterDetailPage.Detail = new BaseNavigationPage(pi.Page, true, true);
                    }
                    else
                    {
                        masterDetailPage.Detail = new BaseNavigationPage(pi.Page, true, true);
                    }
                }
                // The menu is closed after every kind of selection.
                masterDetailPage.IsPresented = false;
            });
        }
    }
}
