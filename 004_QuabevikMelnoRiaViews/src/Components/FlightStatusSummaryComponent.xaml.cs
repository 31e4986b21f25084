/*
 * A Xamarin.Forms content view that summarises a flight's status and exposes visibility toggles
 * for its duration, journey-type and status sections. Its legs list is a two-way bindable
 * property. A click on the status control marshals to the main thread and opens a modal page built
 * from that list.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Views.Interfaces.Components;
using Quabevik.MelnoRia.Views.Interfaces.ViewModels;
using Quabevik.MelnoRia.Views.Pages;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;

namespace Quabevik.MelnoRia.Views.Components
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FlightStatusSummaryComponent : ContentView, IFlightStatusSummaryComponent
    {
        public FlightStatusSummaryComponent()
        {
            InitializeComponent();
        }
        private async void NavigateToLegsInfoPage()
        {
            // The cast needs the app's MainPage to be a MasterDetailPage; the leg page is wrapped
            // in a BaseNavigationPage and pushed modally onto the Detail page's navigation stack.
            await ((MasterDetailPage)Application.Current.MainPage).Detail.Navigation.PushModalAsync(new BaseNavigationPage(new FlightStatusLegInfoPage(Legs), true, true));
        }
       
        public static readonly BindableProperty LegsProperty =
            BindableProperty.Create("Legs", typeof(List<IGoLegViewModel>), typeof(FlightStatusSummaryComponent),null, BindingMode.TwoWay);

        public List<IGoLegViewModel> Legs
        {
            get { return (List<IGoLegViewModel>)GetValue(LegsProperty); }
            set { SetValue(LegsProperty, value); }
        }
        /// <summary>
        /// Registered under the name "ViewFlightStatus" and defaulting to false; the callback runs
        /// only when the value changes, and then it shows or hides the ViewFlightStatus element.
        /// </summary>
        public static readonly BindableProperty ShowFlightStatusProperty =
          BindableProperty.Create("ViewFlightStatus", typeof(Boolean), typeof(FlightStatusSummaryComponent), false, BindingMode.TwoWay, propertyChanged: (bindable, oldValue, newValue) =>
          {
              var control = (FlightStatusSummaryComponent)bindable;
              control.ViewFlightStatus.IsVisible = (Boolean)newValue;
          });

        /// <summary>
        /// Write-only interface member that forwards to the view's own BackgroundColor.
        /// </summary>
        Color IFlightStatusSummaryComponent.BackgroundColor
        {
            set
            {
                this.BackgroundColor = value;
            }
        }

        /// <summary>
        /// Lets interface callers read and replace the view's binding context directly.
        /// </summary>
        object IFlightStatusSummaryComponent.BindingContext { get => this.BindingContext; set => this.BindingContext = value; }

        public void IsDurationAndJourneyTypeVisible(bool state)
        {
            DurationTypeGrid.IsVisible = state;
        }

        /// <summary>
        /// The journey-type label and its splitter are toggled together so the splitter never shows
        /// without the label.
        /// </summary>
        public void IsJourneyTypeVisible(bool state)
        {
            JourneyTypeLabel.IsVisible = state;
            SplitterLabel.IsVisible = state;
        }

        private async void ViewFlightStatusClicked(object sender, EventArgs e)
        {
            // Navigation is queued onto the main thread, since pushing a page must happen there.
            try
            {
                // Navigate to FlightStatus page
                Device.BeginInvokeOnMainThread(NavigateToLegsInfoPage);
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        }
    }
}
