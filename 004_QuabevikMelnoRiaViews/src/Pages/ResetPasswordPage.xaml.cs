/*
 * Reset-password page that takes a new IResetPassswordViewModel, gives it this page through View,
 * and binds to it. Focus changes on the two password entries set or clear the view model's focus
 * flags. Each of those handlers also lays the content out at (0, 0) with its current size.
 * TransitionToHomePage pops a modal page only if one is open; continue-as-guest calls it, and the
 * login button pushes LoginPage.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using Quabevik.MelnoRia.Views.Interfaces.ViewModels;
using Quabevik.MelnoRia.Views.Interfaces.Views;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Quabevik.MelnoRia.Views.Pages
{
    public partial class ResetPasswordPage : BaseContentPage, IResetPasswordPage
    {
        #region Data members
        private IResetPassswordViewModel _bc;

        #endregion

        #region local methods

        public ResetPasswordPage() : base(false)
        {
            InitializeComponent();
            _bc = DependencyService.Get<IResetPassswordViewModel>(DependencyFetchTarget.NewInstance);
            // View is set before binding, so the view model already holds this page when bindings
            // first read it.
            _bc.View = this;
            BindingContext = _bc;

            ResetPasswordEntry.Focused += (sender, e) =>
            {
                _bc.PasswordFocused = true;
                // Focus and unfocus both place the content at y = 0, so the position does not
                // shift here; only the flags differ.
                Content.LayoutTo(new Rectangle(0, 0, Content.Bounds.Width, Content.Bounds.Height));
            };
            ResetPasswordEntry.Unfocused += (sender, e) =>
            {
                _bc.PasswordFocused = false;
                Content.LayoutTo(new Rectangle(0, 0, Content.Bounds.Width, Content.Bounds.Height));
            };

            ResetConfirmPasswordEntry.Focused += (sender, e) =>
            {
                _bc.ConfirmPasswordFocused = true;
                Content.LayoutTo(new Rectangle(0, 0, Content.Bounds.Width, Content.Bounds.Height));
            };
            ResetConfirmPasswordEntry.Unfocused += (sender, e) =>
            {
                _bc.ConfirmPasswordFocused = false;
                Content.LayoutTo(new Rectangle(0, 0, Content.Bounds.Width, Content.Bounds.Height));
            };

        }

        #endregion

        #region Event Handlers

        public async void TransitionToHomePage()
        {
            // With an empty modal stack the method does nothing, so PopModalAsync is called only
            // when there is a modal page to remove.
            if (Navigation.ModalStack.Count > 0)
                await Navigation.PopModalAsync();
        }

        public void OnBtnContinueAsGuest(object o, EventArgs e)
        {
            // The async void call is not awaited, so this handler returns before the pop finishes.
            TransitionToHomePage();
        }
        #endregion

        private async void OnBtnLogin(object sender, System.EventArgs e)
        {
            await Navigation.PushAsync(new LoginPage());
        }

        /// <summary>
        /// Adds nothing to the base behaviour; this page registers no navigation events.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
        }
    }
}
