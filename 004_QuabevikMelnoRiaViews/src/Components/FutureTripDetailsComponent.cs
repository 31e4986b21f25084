/*
 * Shows each sub-journey of a future trip as a small stack of booking reference, route and
 * scheduled departure. The whole list is rebuilt whenever DataSource is replaced; adding to the
 * same list instance changes nothing on screen.
 */
using System.Collections.Generic;
using Quabevik.MelnoRia.Services.Models;
using Quabevik.MelnoRia.Views.Interfaces.Views;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.Views.Components
{
    /// <summary>
    /// Lists the journeys of one future trip: booking reference, route and departure.
    /// </summary>
    public class FutureTripDetailsComponent : ContentView, IFutureTripDetailsComponent
    {
        /// <summary>
        /// The property type is a plain List, so only assigning a new list runs showJourneys.
        /// </summary>
        public static readonly BindableProperty DataSourceProperty = BindableProperty.Create(nameof(DataSource), typeof(List<SubjourneysDetails>), typeof(FutureTripDetailsComponent), null,
            propertyChanged: (bindable, oldValue, newValue) => ((FutureTripDetailsComponent)bindable).showJourneys());

        readonly StackLayout _journeys = new StackLayout();

        public List<SubjourneysDetails> DataSource
        {
            get { return (List<SubjourneysDetails>)GetValue(DataSourceProperty); }
            set { SetValue(DataSourceProperty, value); }
        }

        public FutureTripDetailsComponent()
        {
            Content = _journeys;
        }

        void showJourneys()
        {
            _journeys.Children.Clear();
            // Null clears the list and shows nothing.
            if (DataSource == null)
                return;
            foreach (var journey in DataSource)
            {
                // Label texts are copied now, so later changes to a journey's fields do not show
                // until DataSource is set again; FromCity X and ToCity Y read "X - Y".
                _journeys.Children.Add(new StackLayout
                {
                    BindingContext = journey,
                    Children =
                    {
                        new Label { Text = journey.RecordLocator, FontAttributes = FontAttributes.Bold },
                        new Label { Text = $"{journey.FromCity} - {journey.ToCity}" },
                        new Label { Text = $"{journey.ScheduledDepature}" }
                    }
                });
            }
        }
    }
}
