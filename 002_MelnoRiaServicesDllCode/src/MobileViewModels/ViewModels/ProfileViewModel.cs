/*
 * Connects a profile page to tab selection and to two app-wide messages that send the user home.
 * The command built in the constructor turns a tab selection into an event, and SubscribeToEvents
 * hands that event to the page. The same method also listens for a successful password reset and a
 * successful logout, and both lead to NavigateHomeCommand on the main thread. Call
 * SubscribeToEvents once a page exists and UnSubscribeToEvents when it goes away, because
 * MessagingCenter keeps this instance registered until it is removed.
 */
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
using static MelnoRia.Services.DllCode.MobileViewModels.Utilities.Commands;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers;
using MelnoRia.Services.DllCode.ViewAbstractions;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels
{
    public class ProfileViewModel : BaseViewModel, IProfileViewModel
    {   
        public virtual ICommand HandleTabSelectionCommand { get; private set; }        

        public ProfileViewModel() : base(false, false)
        {
            Title = AppResources.MyProfileHeader;
            // A selection from the view reaches OnTabSelectionChanged as an untyped parameter.
            HandleTabSelectionCommand = new Command(OnTabSelectionChanged);
        }

        public virtual event EventHandler<TabSelectionChangedEventArgs> TabSelectionChangedEventHandler;

        /// <summary>
        /// Does nothing while no handler is attached. A selection that is not a string is passed on
        /// as null, because of the "as string" cast.
        /// </summary>
        public virtual void OnTabSelectionChanged(object tabSelection)
        {
            if (TabSelectionChangedEventHandler != null)
            {
                var args = new TabSelectionChangedEventArgs(tabSelection as string);
                TabSelectionChangedEventHandler(this, args);
            }
        }

        /// <summary>
        /// Each call adds one more page handler to the tab event. The two MessagingCenter
        /// subscriptions are keyed to this instance and the message name.
        /// </summary>
        public virtual void SubscribeToEvents(IProfilePage page)
        {
            TabSelectionChangedEventHandler += (sender, args) => page.TabSelectionChanged(args.TabSelection);

            MessagingCenter.Subscribe<UserManagerService>(this, "ForgotPassword_Successful", (_) =>
            {
                displayResetMessageAndTransition(page);
            });

            MessagingCenter.Subscribe<UserManagerServiceHelper>(this, "Logout_Successful", (_) =>
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    NavigateHomeCommand.Execute(null);
                });
            });
        }

        /// <summary>
        /// Removes only the two message subscriptions. The lambda added to the tab event is not
        /// detached here.
        /// </summary>
        public virtual void UnSubscribeToEvents()
        {
            MessagingCenter.Unsubscribe<UserManagerService>(this, "ForgotPassword_Successful");
            MessagingCenter.Unsubscribe<UserManagerServiceHelper>(this, "Logout_Successful");
        }

        /// <summary>
        /// ContinueWith runs after the alert task finishes, off the UI thread, so navigation is
        /// sent back through BeginInvokeOnMainThread.
        /// </summary>
        private void displayResetMessageAndTransition(IProfilePage page)
        {
            page.DisplayAlert(AppResources.ForgotPasswordSuccessful,AppResources.ForgotPasswordSuccessMessage,AppResources.OKText)
               .ContinueWith((action) =>
               {
                   Device.BeginInvokeOnMainThread(() =>
                   {
                       NavigateHomeCommand.Execute(null);
                   });
               });
        }
    }
}
