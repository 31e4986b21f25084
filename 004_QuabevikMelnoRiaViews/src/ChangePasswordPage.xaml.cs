/*
 * Drives the change-password screen. The constructor gets its own view model from
 * DependencyService, links it back to this page and binds to it, then wires entry focus events and
 * the view model's MemberChanged event. Focusing or leaving either password entry sets the
 * matching flag on the view model and slides the page content back to its origin. A MemberChanged
 * event of type "Login_Successful" and a tap on continue-as-guest both lead to the same home
 * transition.
 */
using System;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using Quabevik.MelnoRia.Views.Interfaces.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Quabevik.MelnoRia.Views
{
    public partial class ChangePasswordPage : BaseContentPage, IChangePasswordPage
    {
        private IGoChangePasswordViewModel _bc;

        public ChangePasswordPage() : base(false)
        {
            InitializeComponent();
            // NewInstance creates a separate view model for each page, so focus flags and the View
            // back-reference are not shared.
            _bc = DependencyService.Get<IGoChangePasswordViewModel>(DependencyFetchTarget.NewInstance);
            _bc.View = this;
            BindingContext = _bc;

            ChangePasswordEntry.Focused += (sender, e) =>
            {
                _bc.PasswordFocused = true;
                ResetContentLayout();
            };
            ChangePasswordEntry.Unfocused += (sender, e) =>
            {
                _bc.PasswordFocused = false;
                ResetContentLayout();
            };
            ChangeConfirmPasswordEntry.Focused += (sender, e) =>
            {
                _bc.ConfirmPasswordFocused = true;
                ResetContentLayout();
            };
            ChangeConfirmPasswordEntry.Unfocused += (sender, e) =>
            {
                _bc.ConfirmPasswordFocused = false;
                ResetContentLayout();
            };
            // Every event is forwarded here, but only the login-success type navigates and other
            // types are ignored.
            _bc.MemberChanged += (sender, e) => TransitionToHomePage(e.EventType);
        }

        private void ResetContentLayout()
        {
            // Animates Content to x=0, y=0 over 250 ms while keeping its current width and height.
            Content.LayoutTo(new Rectangle(0, 0, Content.Bounds.Width, Content.Bounds.Height), 250);
        }

        private void TransitionToHomePage(string eventType)
        {
            // Exact, case-sensitive comparison, so "login_successful" would not navigate.
            if (eventType == "Login_Successful")
            {
                TransitionToHomePage();
            }
        }

        /// <summary>
        /// When a modal page is open (the reset-password launch), it is popped first, and
        /// NavigateHomeCommand runs only after the pop completes.
        /// </summary>
        private async void TransitionToHomePage()
        {
            if (Navigation.ModalStack.Count > 0)
            {
                await Navigation.PopModalAsync();
            }
            _bc.NavigateHomeCommand.Execute(null);
        }

        public void OnBtnContinueAsGuest(object o, EventArgs e)
        {
            TransitionToHomePage();
        }
    }
}
