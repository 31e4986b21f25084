/*
 * Shows a summary of flight legs and, on request, opens a modal details page built from those
 * legs. Two bindable flags set the visibility of the details button and the flight status element
 * through change callbacks, and the Legs value read when the handler runs is what the details page
 * receives. Explicit interface members forward background colour and binding context to the view
 * itself.
 */
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Views.Pages;
using MelnoRia.Services.DllCode.ViewAbstractions.Components;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.Views.Components
{
    public partial class FlightSummaryComponent : ContentView, IFlightSummaryComponent
    {
        public static readonly BindableProperty LegsProperty = BindableProperty.Create("Legs", typeof(List<ILegViewModel>), typeof(FlightSummaryComponent), null, BindingMode.OneWay);

        /// <summary>
        /// The callback runs only when the value changes, so while the flag stays at its false
        /// default the button keeps whatever visibility the XAML gives it.
        /// </summary>
        public static readonly BindableProperty ShowViewDetailsButtonProperty =
                                                BindableProperty.Create("ShowViewDetailsButton",
                                                typeof(bool), typeof(FlightSummaryComponent), false, propertyChanged: (bindable, oldValue, newValue) =>
                                                {
                                                    (bindable as FlightSummaryComponent).ViewFlightDetailsButton.IsVisible = (bool)newValue;
                                                });
        
        /// <summary>
        /// Like the details flag, this only touches ViewFlightStatus when a new value differs from
        /// the current one.
        /// </summary>
        public static readonly BindableProperty ShowFlightStatusProperty =
            BindableProperty.Create("ViewFlightStatus",                                                
                                                typeof(bool), typeof(FlightSummaryComponent), false, propertyChanged: (bindable, oldValue, newValue) =>
                                                {
                                                    (bindable as FlightSummaryComponent).ViewFlightStatus.IsVisible = (bool)newValue;
                                                });

        public List<ILegViewModel> Legs
        {
            get { return (List<ILegViewModel>)GetValue(LegsProperty); }
            set { SetValue(LegsProperty, value); }
        }

        public bool ShowViewDetailsButton
        {
            get { return (bool)GetValue(ShowViewDetailsButtonProperty); }
            set { SetValue(ShowViewDetailsButtonProperty, value); }
        }

        public bool ShowFlightStatus
        {
            get { return (bool)GetValue(ShowFlightStatusProperty); }
            set { SetValue(ShowFlightStatusProperty, value); }
        }

        /// <summary>
        /// Forwards to the view's own BackgroundColor, so callers holding only the interface still
        /// restyle the rendered view.
        /// </summary>
        Color IFlightSummaryComponent.BackgroundColor
        {
            get { return BackgroundColor; }
            set { BackgroundColor = value; }
        }

        /// <summary>
        /// Setting the context here re-evaluates every binding in the component, including Legs if
        /// it is bound.
        /// </summary>
        object IFlightSummaryComponent.BindingContext
        {
            get => BindingContext;
            set => BindingContext = value;
        }

        public FlightSummaryComponent()
		{
			InitializeComponent();
		}

        /// <summary>
        /// Toggles the whole DurationTypeGrid at once.
        /// </summary>
        public void IsDurationAndJourneyTypeVisible(bool state)
        {
            DurationTypeGrid.IsVisible = state;
        }

        /// <summary>
        /// The label and its splitter are shown or hidden together so no separator is left on its
        /// own.
        /// </summary>
        public void IsJourneyTypeVisible(bool state)
        {
            JourneyTypeLabel.IsVisible = state;
            SplitterLabel.IsVisible = state;
        }

        public async void ViewFlightDetails(object sender, EventArgs args)
        {
            try
            {
                Device.BeginInvokeOnMainThread(async () =>
                {
                    // Legs is read when this runs, so later changes to the list are not seen by an
                    // already opened page.
                    await (Xamarin.Forms.Application.Current.MainPage as MasterDetailPage).Detail.Navigation.PushModalAsync(
                        new BaseNavigationPage(new FlightInfoPage(Legs), true, true));
                });
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        }
    }
}
