/*
 * Renders a column-header row for a flight schedule table. Whenever the ItemsSource bindable
 * property changes value, its change callback empties this layout and adds one horizontal,
 * brand-coloured strip of nine bold white labels. The header text is fixed, and the callback never
 * reads oldValue or newValue, so the collection's contents do not affect what is drawn. Adding
 * items to an already bound collection does not change the property value, so it triggers no
 * rebuild.
 */
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Models;
using Prism.Commands;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Quabevik.MelnoRia.Views.Components
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FlightScheduleHeaderComponent : StackLayout
    {
        public FlightScheduleHeaderComponent()
        {
            // The header labels are created only by the ItemsSource change callback, not in this
            // constructor.
            InitializeComponent();
        }

        public System.Collections.ObjectModel.ObservableCollection<FLightSchedule> ItemsSource
        {
            get { return (System.Collections.ObjectModel.ObservableCollection<FLightSchedule>)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        /// <summary>
        /// The default value is null, so the callback first runs when a binding or setter supplies
        /// a different value.
        /// </summary>
        public static readonly BindableProperty ItemsSourceProperty =
        BindableProperty.Create(nameof(ItemsSource), typeof(System.Collections.ObjectModel.ObservableCollection<FLightSchedule>), typeof(FlightScheduleHeaderComponent), null,
        propertyChanged: (bindable, oldValue, newValue) =>
        {
            // The callback is static, so it reaches this instance through bindable, which is
            // always a FlightScheduleHeaderComponent and therefore a StackLayout.
            var control = (StackLayout)bindable;
            // Clearing first keeps exactly one header row; without it, every change of ItemsSource
            // would append another strip below the previous one.
            control.Children.Clear();
            // flight schedule header
            var header = new StackLayout()
            {
                Orientation = StackOrientation.Horizontal,
                BackgroundColor = GoHelper.BrandColor,
                Spacing = 10,
                HeightRequest = 50,
                Padding = 5,
            };
            // Each of the nine labels requests 100 units of width, so with Spacing 10 and Padding
            // 5 the strip asks for 9×100 + 8×10 + 2×5 = 990 units.
            var lblFlightNumber = new Label { Text = "Flight No.", WidthRequest = 100, TextColor=Color.White, FontAttributes=FontAttributes.Bold, HorizontalTextAlignment=TextAlignment.Center};
            var lblDepartTime = new Label { Text = "Dep Time", WidthRequest = 100, TextColor = Color.White, FontAttributes = FontAttributes.Bold, HorizontalTextAlignment = TextAlignment.Center };
            var lblArvTime = new Label { Text = "Arv Time", WidthRequest = 100, TextColor = Color.White, FontAttributes = FontAttributes.Bold, HorizontalTextAlignment = TextAlignment.Center };
            var lblFlightTime = new Label { Text = "Flight Time", WidthRequest = 100, TextColor = Color.White, FontAttributes = FontAttributes.Bold, HorizontalTextAlignment = TextAlignment.Center };
            var lblRoute = new Label { Text = "Routing", WidthRequest = 100, TextColor = Color.White, FontAttributes = FontAttributes.Bold, HorizontalTextAlignment = TextAlignment.Center };
            var lblDaysofOperation = new Label { Text = "Days of Operations", WidthRequest = 100, TextColor = Color.White, FontAttributes = FontAttributes.Bold, HorizontalTextAlignment = TextAlignment.Center };
            var lblConnectionFlightNo = new Label { Text = "Connection Flight No.", WidthRequest = 100, TextColor = Color.White, FontAttributes = FontAttributes.Bold, HorizontalTextAlignment = TextAlignment.Center };
            var lblEffectiveFrom = new Label { Text = "Effective From", WidthRequest = 100, TextColor = Color.White, FontAttributes = FontAttributes.Bold, HorizontalTextAlignment = TextAlignment.Center };
            var lblEffectiveTo = new Label { Text = "Effective To", WidthRequest = 100, TextColor = Color.White, FontAttributes = FontAttributes.Bold, HorizontalTextAlignment = TextAlignment.Center };
            // The add order sets the left-to-right column order of the header strip.
            header.Children.Add(lblFlightNumber);
            header.Children.Add(lblDepartTime);
            header.Children.Add(lblArvTime);
            header.Children.Add(lblFlightTime);
            header.Children.Add(lblRoute);
            header.Children.Add(lblDaysofOperation);
            header.Children.Add(lblConnectionFlightNo);
            header.Children.Add(lblEffectiveFrom);
            header.Children.Add(lblEffectiveTo);
            control.Children.Add(header);
        });
    }
}
