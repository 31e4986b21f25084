/*
 * Shows a list of flight schedules as rows of labels, and rebuilds them whenever ItemsSource gets
 * a new value. The bindable property's change callback clears the layout and drops schedules whose
 * end date is before today. It then adds one horizontal row per remaining schedule, with nine
 * fixed-width columns. A start date that has already passed is shown as today. The ItemsSource
 * wrapper reads and writes that same bindable value, so setting it is what triggers the rebuild.
 */
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms.Xaml;

namespace Quabevik.MelnoRia.Views.Components
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FlightScheduleComponent : Xamarin.Forms.StackLayout
    {
        public FlightScheduleComponent()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The callback runs on each value change and is static, so it reaches the control only
        /// through bindableView. Clearing Children first keeps rows from older lists from piling
        /// up.
        /// </summary>
        public static readonly Xamarin.Forms.BindableProperty ItemsSourceProperty =
       Xamarin.Forms.BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable<FLightSchedule>), typeof(FlightScheduleComponent), null, Xamarin.Forms.BindingMode.OneWay, null, (bindableView, oldValue, newValue) =>
       {
           var control = (Xamarin.Forms.StackLayout)bindableView;
           control.Children.Clear();
           // A null source leaves the layout empty and stops here. An empty list falls through and
           // adds no rows.
           var List = ((IEnumerable<FLightSchedule>)newValue)?.ToList();
           if (List == null)
           {
               return;
           }
           if (List.Any())
           {
               // Dates are stored as day, three-letter month, apostrophe, two-digit year. Swapping
               // the apostrophe for a colon lets ParseExact read them with the ddMMM:yy pattern.
               // Only schedules ending today or later are kept, and a string that does not match
               // the pattern throws.
               List = List.Where(a => DateTime.ParseExact(a.EffectiveTo.Replace("'", ":"), "ddMMM:yy", null).Date >= DateTime.Now.Date).ToList();
           }

           foreach (var item in List)
           {
               var effectiveFrom = string.Empty;
               DateTime firstDate = DateTime.ParseExact(item.EffectiveFrom.Replace("'", ":"), "ddMMM:yy", null);

               // A schedule that began before today displays today's date instead, written back in
               // the apostrophe form so it matches the stored style.
               if (firstDate.Date < DateTime.Now.Date)
               {
                   effectiveFrom = DateTime.Now.Date.ToString("ddMMM:yy").Replace(":", "'");
               }
               else
               {
                   effectiveFrom = DateTime.ParseExact(item.EffectiveFrom.Replace("'", ":"), "ddMMM:yy", null).Date.ToString("ddMMM:yy").Replace(":", "'");
               }

               Xamarin.Forms.StackLayout Data = new Xamarin.Forms.StackLayout()
               {
                   Orientation = Xamarin.Forms.StackOrientation.Horizontal,
                   Spacing = 10,
                   Padding = 5,
               };

               // Every column uses width 100 and centred text so the columns line up across rows.
               // The last column shows EffectiveTo as stored, without parsing.
               Xamarin.Forms.Label FlightNo = new Xamarin.Forms.Label { Text = item.FlightNumber, WidthRequest = 100, HorizontalTextAlignment = Xamarin.Forms.TextAlignment.Center, TextColor = GoHelper.BrandColor };
               Xamarin.Forms.Label Depart = new Xamarin.Forms.Label { Text = item.DepartureTime, WidthRequest = 100, HorizontalTextAlignment = Xamarin.Forms.TextAlignment.Center, TextColor = GoHelper.BrandColor };
               Xamarin.Forms.Label Arrival = new Xamarin.Forms.Label { Text = item.ArrivalTime, WidthRequest = 100, HorizontalTextAlignment = Xamarin.Forms.TextAlignment.Center, TextColor = GoHelper.BrandColor };
               Xamarin.Forms.Label FlightHour = new Xamarin.Forms.Label { Text = item.FlightTime, WidthRequest = 100, HorizontalTextAlignment = Xamarin.Forms.TextAlignment.Center, TextColor = GoHelper.BrandColor };
               Xamarin.Forms.Label Routing = new Xamarin.Forms.Label { Text = item.Routing, WidthRequest = 100, HorizontalTextAlignment = Xamarin.Forms.TextAlignment.Center, TextColor = GoHelper.BrandColor };
               Xamarin.Forms.Label Days = new Xamarin.Forms.Label { Text = item.DaysOfOperations, WidthRequest = 100, HorizontalTextAlignment = Xamarin.Forms.TextAlignment.Center, TextColor = GoHelper.BrandColor };
               Xamarin.Forms.Label ConnectFlight = new Xamarin.Forms.Label { Text = item.ConnectionFlightNo, WidthRequest = 100, HorizontalTextAlignment = Xamarin.Forms.TextAlignment.Center, TextColor = GoHelper.BrandColor };
               Xamarin.Forms.Label EffectiveFrom = new Xamarin.Forms.Label { Text = effectiveFrom, WidthRequest = 100, HorizontalTextAlignment = Xamarin.Forms.TextAlignment.Center, TextColor = GoHelper.BrandColor };
               Xamarin.Forms.Label EffectiveTill = new Xamarin.Forms.Label { Text = item.EffectiveTo, WidthRequest = 100, HorizontalTextAlignment = Xamarin.Forms.TextAlignment.Center, TextColor = GoHelper.BrandColor };

               // The order of these adds sets the column order of the row.
               Data.Children.Add(FlightNo);
               Data.Children.Add(Depart);
               Data.Children.Add(Arrival);
               Data.Children.Add(FlightHour);
               Data.Children.Add(Routing);
               Data.Children.Add(Days);
               Data.Children.Add(ConnectFlight);
               Data.Children.Add(EffectiveFrom);
               Data.Children.Add(EffectiveTill);

               control.Children.Add(Data);
           }

       });

        /// <summary>
        /// The getter returns the stored value when it is already an ObservableCollection, and
        /// otherwise a new collection copied from it, so edits to that copy do not reach the
        /// control. Only the setter triggers the rebuild callback.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<FLightSchedule> ItemsSource
        {
            get
            {
                var value = (IEnumerable<FLightSchedule>)GetValue(ItemsSourceProperty);
                return value as System.Collections.ObjectModel.ObservableCollection<FLightSchedule> ?? (value == null ? null : new System.Collections.ObjectModel.ObservableCollection<FLightSchedule>(value));
            }
            set { SetValue(ItemsSourceProperty, value); }
        }
    }
}
