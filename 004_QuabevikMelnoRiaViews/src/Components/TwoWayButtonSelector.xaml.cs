/*
 * A three-option trip selector: every selection restyles all three buttons so exactly one shows
 * the selected style, and records "RoundTrip", "OneTrip" or "MultiCity" under "SelectedTrip" in
 * Application.Current.Properties. Taps, the constructor and two MessagingCenter messages all
 * funnel into SetButtonASelected. Taps also push the A and C flags outward, and B counts as
 * selected when both are false. Init runs on each binding-context change, re-subscribing to the
 * messages and copying Command onto the buttons.
 */
using System;
using System.Collections.ObjectModel;
using Quabevik.MelnoRia.Services.Helpers;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileServices.Models;
using Plugin.Toasts;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace Quabevik.MelnoRia.Views.Components
{
    public partial class TwoWayButtonSelector : ContentView
    {
        /// <summary>
        /// Command reaches the buttons only inside Init, so a value set after the last
        /// binding-context change, or null at that moment, is never applied.
        /// </summary>
        public static readonly BindableProperty CommandProperty =
            BindableProperty.Create(nameof(Command), typeof(Command), typeof(TwoWayButtonSelector),
                null, BindingMode.TwoWay);

        /// <summary>
        /// propertyChanged does not fire for the default value, so the resource text only shows on
        /// the button once a value is actually set.
        /// </summary>
        public static readonly BindableProperty ButtonATextProperty =
            BindableProperty.Create(nameof(ButtonAText), typeof(string), typeof(TwoWayButtonSelector),
                GoHelper.GetResourceString("BtnA"), BindingMode.TwoWay, propertyChanged: (bindable, oldValue, newValue) =>
             {
                 // The property is registered on this type, so the as-cast always yields the
                 // control here.
                 var control = bindable as TwoWayButtonSelector;
                 control.buttonA.Text = (string)newValue;
             });
        public static readonly BindableProperty ButtonBTextProperty =
            BindableProperty.Create(nameof(ButtonBText), typeof(string), typeof(TwoWayButtonSelector),
                GoHelper.GetResourceString("BtnB"), BindingMode.TwoWay, propertyChanged: (bindable, oldValue, newValue) =>
                     {
                         var control = bindable as TwoWayButtonSelector;
                         control.buttonB.Text = (string)newValue;
                     });
        public static readonly BindableProperty ButtonCTextProperty =
         BindableProperty.Create(nameof(ButtonCText), typeof(string), typeof(TwoWayButtonSelector),
             GoHelper.GetResourceString("BtnB"), BindingMode.TwoWay, propertyChanged: (bindable, oldValue, newValue) =>
             {
                 var control = bindable as TwoWayButtonSelector;
                 control.buttonC.Text = (string)newValue;
             });

        /// <summary>
        /// OneWayToSource means these flags flow out to the binding source only; setting the bound
        /// source never changes which button is styled as selected.
        /// </summary>
        public static readonly BindableProperty IsButtonASelectedProperty =
            BindableProperty.Create(nameof(IsButtonASelected), typeof(bool), typeof(TwoWayButtonSelector),
                false, BindingMode.OneWayToSource);
        public static readonly BindableProperty IsButtonCSelectedProperty =
           BindableProperty.Create(nameof(IsButtonCSelected), typeof(bool), typeof(TwoWayButtonSelector),
               false, BindingMode.OneWayToSource);

        public Command Command
        {
            get => (Command)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        public string ButtonAText
        {
            get => (string)GetValue(ButtonATextProperty);
            set => SetValue(ButtonATextProperty, value);
        }

        public string ButtonBText
        {
            get => (string)GetValue(ButtonBTextProperty);
            set => SetValue(ButtonBTextProperty, value);
        }
        public string ButtonCText
        {
            get => (string)GetValue(ButtonCTextProperty);
            set => SetValue(ButtonCTextProperty, value);
        }

        /// <summary>
        /// Not a bindable property; it writes the button style directly, and the next
        /// SetButtonASelected call replaces it.
        /// </summary>
        public Style ButtonAStyle
        {
            get
            {
                return this.buttonA.Style;
            }
            set
            {
                this.buttonA.Style = value;
            }
        }

        public Style ButtonBStyle
        {
            get
            {
                return this.buttonB.Style;
            }
            set
            {
                this.buttonB.Style = value;
            }
        }

        public bool IsButtonASelected
        {
            get => (bool)GetValue(IsButtonASelectedProperty);
            set => SetValue(IsButtonASelectedProperty, value);
        }

        public bool IsButtonCSelected
        {
            get => (bool)GetValue(IsButtonCSelectedProperty);
            set => SetValue(IsButtonCSelectedProperty, value);
        }

        public TwoWayButtonSelector()
        {
            InitializeComponent();

            // Styles change first, then the C flag clears before A is raised, so a source watching
            // both never sees them true together.
            this.buttonA.Clicked += (object sender, EventArgs e) =>
             {
                 SetButtonASelected(1);
                 IsButtonCSelected = false;
                 IsButtonASelected = true;
             };

            // Selecting B clears both outgoing flags; the toast appears only when B's text equals
            // the "BtnOneWay" resource string.
            this.buttonB.Clicked += (object sender, EventArgs e) =>
            {
                IsButtonCSelected = false;
                IsButtonASelected = false;
                SetButtonASelected(2);
                if (this.buttonB.Text == GoHelper.GetResourceString("BtnOneWay"))
                    ToastManager.Instance.ShowToast(new Toast { Type = ToastNotificationType.Info, Title = "GoReturn", Description = "Get super deals on round trip fares for select sectors.\r\nTo avail, select Round Trip option." });
            };


            // IsButtonASelected is cleared here, so after tapping A and then C only the C flag is
            // true.
            this.buttonC.Clicked += (object sender, EventArgs e) =>
            {
                IsButtonASelected = false;
                IsButtonCSelected = true;
                SetButtonASelected(3);
            };


            // Init must run again after each context change because it is what applies Command to
            // the buttons.
            this.BindingContextChanged += (object sender, EventArgs e) => { Init(); };
            // A new selector starts on button A, which also writes "RoundTrip" into the
            // application properties.
            SetButtonASelected(1);
        }

        void Init()
        {
            // The subscriber key is the literal "Recentsearch" rather than this control, so all
            // instances share it; unsubscribing first keeps one handler per message, and the
            // latest Init's handler wins.
            MessagingCenter.Unsubscribe<string, ObservableCollection<MultiCitySourceModel>>(
                     "Recentsearch", "MulticityButtonSelect");
            MessagingCenter.Subscribe<string, ObservableCollection<MultiCitySourceModel>>(
          "Recentsearch", "MulticityButtonSelect", (args, list) =>
          {
              // Only restyles to C; unlike a tap it leaves IsButtonCSelected and IsButtonASelected
              // untouched.
              SetButtonASelected(3);

          });

            MessagingCenter.Unsubscribe<string, bool>(
                       "Recentsearch", "ButtonSelector");
            MessagingCenter.Subscribe<string, bool>(
          "Recentsearch", "ButtonSelector", (args, parameters) =>
          {
              // true maps to id 1 (A, "RoundTrip") and false to id 2 (B, "OneTrip"); the outgoing
              // flags are not updated.
              if (parameters)
                  SetButtonASelected(1);
              else
                  SetButtonASelected(2);
          });

            // Buttons keep any earlier command when Command is null here.
            if (Command != null)
            {
                buttonA.Command = Command;
                buttonB.Command = Command;
                buttonC.Command = Command;
            }
        }


        /// <summary>
        /// id 1 selects A, id 2 selects B, and every other value, including 3, falls through to C.
        /// Both style keys must exist in the application resources.
        /// </summary>
        void SetButtonASelected(int id)
        {
            if (id == 1)
            {
                this.buttonA.Style = (Xamarin.Forms.Style)Xamarin.Forms.Application.Current.Resources["SwitchButtonStyleSelected"];
                this.buttonB.Style = (Xamarin.Forms.Style)Xamarin.Forms.Application.Current.Resources["SwitchButtonStyleUnSelected"];
                this.buttonC.Style = (Xamarin.Forms.Style)Xamarin.Forms.Application.Current.Resources["SwitchButtonStyleUnSelected"];

                // This shared properties entry is set on every selection, so the last selector to
                // change wins.
                Application.Current.Properties["SelectedTrip"] = "RoundTrip";
            }
            else if (id == 2)
            {
                this.buttonA.Style = (Xamarin.Forms.Style)Xamarin.Forms.Application.Current.Resources["SwitchButtonStyleUnSelected"];
                this.buttonC.Style = (Xamarin.Forms.Style)Xamarin.Forms.Application.Current.Resources["SwitchButtonStyleUnSelected"];
                this.buttonB.Style = (Xamarin.Forms.Style)Xamarin.Forms.Application.Current.Resources["SwitchButtonStyleSelected"];

                Application.Current.Properties["SelectedTrip"] = "OneTrip";
            }
            else
            {
                this.buttonA.Style = (Xamarin.Forms.Style)Xamarin.Forms.Application.Current.Resources["SwitchButtonStyleUnSelected"];
                this.buttonB.Style = (Xamarin.Forms.Style)Xamarin.Forms.Application.Current.Resources["SwitchButtonStyleUnSelected"];
                this.buttonC.Style = (Xamarin.Forms.Style)Xamarin.Forms.Application.Current.Resources["SwitchButtonStyleSelected"];
                Application.Current.Properties["SelectedTrip"] = "MultiCity";
                // Only the multi-city branch sets this flag; the A and B branches never reset it
                // to false.
                global::MelnoRia.Services.DllCode.MobileViewModels.Services.Managers.BookingManager.Instance.Booking.ShouldFetchMultiDayView = true;
            }
        }
    }
}
