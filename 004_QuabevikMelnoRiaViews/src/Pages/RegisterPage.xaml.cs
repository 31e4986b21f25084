/*
 * Registration page whose three constructors share one setup: build the controls, hook Init to
 * BindingContextChanged, bind a new IGoRegisterViewModel and attach the password focus handlers.
 * The overloads then prefill the username, or the ISD code and mobile number. Init fills the title
 * picker from the view model and keeps the picker's selection and the view model in step.
 * OnAppearing registers for navigation events and OnCleanUp unregisters them, both through a flag
 * passed by ref. The remaining handlers push LoginPage or HomePage, pop back, toggle password
 * masking and cap the phone number length.
 */
using System;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Views.Interfaces.ViewModels;
using Quabevik.MelnoRia.Views.Interfaces.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Quabevik.MelnoRia.Views.Pages
{
    public partial class RegisterPage : BaseContentPage, IRegisterPage
    {
        #region local methods

        public RegisterPage() : base(false)
        {
            InitializeComponent();

            // The handler is attached before BindingContext is assigned, so the assignment two
            // lines down runs Init; in the other order the title picker would stay empty.
            BindingContextChanged += (sender, e) => { Init(); };
            _bc = DependencyService.Get<IGoRegisterViewModel>(DependencyFetchTarget.NewInstance);
            BindingContext = _bc;
            PasswordBinding();
        }

        /// <summary>
        /// Focusing either password entry sets its flag on the view model and lays the content out
        /// at y = -90 with unchanged width and height. Losing focus clears the flag and returns the
        /// content to y = 0.
        /// </summary>
        public void PasswordBinding()
        {
            PasswordEntry.Focused += (sender, e) =>
            {
                _bc.PasswordFocused = true;
                Content.LayoutTo(
                    new Rectangle(0, -90, Content.Bounds.Width,
                        Content.Bounds.Height));
            };
            PasswordEntry.Unfocused += (sender, e) =>
            {
                _bc.PasswordFocused = false;
                Content.LayoutTo(new Rectangle(0, 0,
                    Content.Bounds.Width, Content.Bounds.Height));
            };

            ConfirmPasswordEntry.Focused += (sender, e) =>
            {
                _bc.ConfirmPasswordFocused = true;
                Content.LayoutTo(
                    new Rectangle(0, -90, Content.Bounds.Width,
                        Content.Bounds.Height));
            };
            ConfirmPasswordEntry.Unfocused += (sender, e) =>
            {
                _bc.ConfirmPasswordFocused = false;
                Content.LayoutTo(new Rectangle(0, 0,
                    Content.Bounds.Width, Content.Bounds.Height));
            };
        }

        public RegisterPage(string UserName) : base(false)
        {
            InitializeComponent();

            BindingContextChanged += (sender, e) => { Init(); };
            _bc = DependencyService.Get<IGoRegisterViewModel>(DependencyFetchTarget.NewInstance);
            BindingContext = _bc;
            PasswordBinding();
            // A null or empty user name leaves the view model's Username as it was.
            if (!string.IsNullOrEmpty(UserName))
            {
                _bc.Username = UserName;
            }
        }

        public RegisterPage(string ISD, string MobileNumber) : base(false)
        {
            InitializeComponent();

            BindingContextChanged += (sender, e) => { Init(); };
            _bc = DependencyService.Get<IGoRegisterViewModel>(DependencyFetchTarget.NewInstance);
            BindingContext = _bc;
            PasswordBinding();
            // These are copied without a null or empty check, unlike the username overload.
            _bc.MobileNumber = MobileNumber;
            _bc.ISD = ISD;
        }

        #endregion
        #region Data members

        private IGoRegisterViewModel _bc;
        /// <summary>
        /// Passed by ref to both RegisterForNavigationEvents and UnRegisterForNavigationEvents, so
        /// the view model can read and update this page's registration state across both calls.
        /// </summary>
        private bool registeredForNavigationEvents;

        #endregion

        protected override void OnAppearing()
        {
            base.OnAppearing();
            _bc.RegisterForNavigationEvents(ref registeredForNavigationEvents, Navigation);
        }

        public override void OnCleanUp()
        {
            base.OnCleanUp();
            _bc.Unsubscribe();
            _bc.UnRegisterForNavigationEvents(ref registeredForNavigationEvents);
        }

        private void Init()
        {
            foreach (string item in _bc.TitleKeys)
            {
                titlePicker.Items.Add(item);
            }

            // The picker's index is two-way bound to SelectedTitleIndex in BindingMode.Default.
            // The handler below also copies the chosen text into SelectedTitle.
            titlePicker.SetBinding(Picker.SelectedIndexProperty, "SelectedTitleIndex", BindingMode.Default);

            titlePicker.SelectedIndexChanged += (sender, e) =>
            {
                var picker = (Picker)sender;

                // An index of -1 means no item is selected, so there is no text to copy.
                if (picker.SelectedIndex < 0)
                {
                    return;
                }

                var item = picker.Items[picker.SelectedIndex];

                _bc.SelectedTitle = item;
            };
        }

        #region Event Handlers

        public async void OnBtnContinueAsGuest(object o, EventArgs e)
        {
            try
            {
                // Any exception from the pop is caught and discarded, so this async void handler
                // does not throw.
                await Navigation.PopAsync();
            }
            catch
            {
            }
        }

        public async void OnTransitionToLoginModel(object o, EventArgs e)
        {
            await Navigation.PushAsync(new LoginPage());
        }

        public void OnBtnShow(object o, EventArgs e)
        {
            PasswordEntry.IsPassword = !PasswordEntry.IsPassword;
        }

        public async void RegisterValidator(object o, EventArgs e)
        {
            // Pushes HomePage directly. No validation happens in this handler.
            await Navigation.PushAsync(new HomePage());
        }

        private void PhoneNumberEntry_Focused(object sender, FocusEventArgs e)
        {
            try
            {
                // The limit is recalculated each time the field gains focus, using the ISD text at
                // that moment. For example, "91" or "+91" gives 10, while "1", an empty text or a
                // null ISDCodeEntry gives 13.
                if (PhoneNumberEntry != null)
                    PhoneNumberEntry.MaxLength = (ISDCodeEntry?.Text == "91" || ISDCodeEntry?.Text == "+91") ? 10 : 13;

            }
            catch (Exception ex)
            {
                // Failures are reported to GoAppCenter instead of escaping the focus handler.
                GoAppCenter.Instance.SendException(ex);
            }

        }

        #endregion
    }
}
