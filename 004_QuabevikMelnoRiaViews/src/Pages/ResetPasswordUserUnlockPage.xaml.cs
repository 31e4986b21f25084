/*
 * Code-behind for the password reset page that unlocks a user. The constructor fetches the view
 * model from DependencyService, makes this page its View and binds it. It then wires focus events
 * on the two password entries to the view model's focus flags. The page's own handlers leave by
 * popping a modal or by pushing a login page.
 */
using System;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Views.Interfaces.Views;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Quabevik.MelnoRia.Views.Pages {
  public partial class ResetPasswordUserUnlockPage : BaseContentPage, IResetPasswordUserUnlockPage {
    private IResetPasswordUserUnlockViewModel _bc;

    /// <summary>
    /// The false argument goes to BaseContentPage, whose meaning is not visible here.
    /// </summary>
    public ResetPasswordUserUnlockPage() : base(false) {
      InitializeComponent();

      _bc = DependencyService.Get<IResetPasswordUserUnlockViewModel>();
      _bc.View = this;
      BindingContext = _bc;

      // Each focus change on either entry sets the matching view model flag. It also animates
      // Content back to the origin at its current size over 250 ms, undoing any offset.
      ResetPasswordEntry.Focused += (object sender, FocusEventArgs e) => {
        _bc.PasswordFocused = true;
        Content.LayoutTo(new Rectangle(0, 0, Content.Bounds.Width, Content.Bounds.Height), 250);
      };

      ResetPasswordEntry.Unfocused += (object sender, FocusEventArgs e) => {
        _bc.PasswordFocused = false;
        Content.LayoutTo(new Rectangle(0, 0, Content.Bounds.Width, Content.Bounds.Height), 250);
      };

      ResetConfirmPasswordEntry.Focused += (object sender, FocusEventArgs e) => {
        _bc.ConfirmPasswordFocused = true;
        Content.LayoutTo(new Rectangle(0, 0, Content.Bounds.Width, Content.Bounds.Height), 250);
      };

      ResetConfirmPasswordEntry.Unfocused += (object sender, FocusEventArgs e) => {
        _bc.ConfirmPasswordFocused = false;
        Content.LayoutTo(new Rectangle(0, 0, Content.Bounds.Width, Content.Bounds.Height), 250);
      };
    }

    /// <summary>
    /// The modal is popped only when the modal stack is not empty, so nothing happens when the page
    /// was not shown modally.
    /// </summary>
    public async void TransitionToHomePage() {
      if (Navigation.ModalStack.Count > 0)
        await Navigation.PopModalAsync();
    }

    /// <summary>
    /// Continuing as a guest takes the same route as TransitionToHomePage, which only closes the
    /// modal.
    /// </summary>
    public void OnBtnContinueAsGuest(object o, EventArgs e) {
      this.TransitionToHomePage();
    }

    /// <summary>
    /// Login is pushed onto the normal navigation stack, not the modal stack.
    /// </summary>
    private async void OnBtnLogin(object sender, EventArgs e) {
      await Navigation.PushAsync(new LoginPage());
    }


    protected override void OnAppearing() {
      base.OnAppearing();
    }
  }
}
