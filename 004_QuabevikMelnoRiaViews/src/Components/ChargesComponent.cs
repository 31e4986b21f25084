/*
 * Shows the charges for one journey: an airfare row with currency and amount, a stack that the
 * owner fills with service-charge rows, and a "Fare rules" link. Journey is handed as it stands to
 * the fare rules page when the link is tapped. The component returns itself as its journey
 * summary, and SummaryBackgroundColor maps onto its own background.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using Quabevik.MelnoRia.Views.Pages;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.Views.Components
{
    /// <summary>
    /// Charges of one journey: the airfare with its currency, then the service charges that its
    /// owner adds to ServiceChargesLayout. The component is its own journey summary.
    /// </summary>
    public class ChargesComponent : ContentView, IChargesComponent, IJourneySummaryComponent
    {
        /// <summary>
        /// Callers set the amount text; only the bold style is fixed here.
        /// </summary>
        public Label AirfareChargeLabel { get; } = new Label { FontAttributes = FontAttributes.Bold };

        public Label AirfareCurrencyLabel { get; } = new Label();

        public StackLayout ServiceChargesLayout { get; } = new StackLayout();

        public object Journey { get; set; }

        public object JourneyWithSeatAssignmentKeys { get; set; }

        public IJourneySummaryComponent JourneySummaryComponent => this;

        public Color SummaryBackgroundColor
        {
            get { return BackgroundColor; }
            set { BackgroundColor = value; }
        }

        public ChargesComponent()
        {
            var fareRules = new Label { Text = "Fare rules", TextDecorations = TextDecorations.Underline };
            var tap = new TapGestureRecognizer();
            // The cast only narrows the arguments to the handler's signature, since Tapped raises
            // TappedEventArgs.
            tap.Tapped += (sender, e) => OnDisplayFareRulesPage(sender, (TappedEventArgs)e);
            fareRules.GestureRecognizers.Add(tap);

            Content = new StackLayout
            {
                Padding = 10,
                Children =
                {
                    new StackLayout { Orientation = StackOrientation.Horizontal, Children = { new Label { Text = "Airfare", HorizontalOptions = LayoutOptions.FillAndExpand }, AirfareCurrencyLabel, AirfareChargeLabel } },
                    ServiceChargesLayout,
                    fareRules
                }
            };
        }

        /// <summary>
        /// Pushes onto the navigation of the page that hosts this view; the new page gets Journey
        /// as it is at the moment of the tap.
        /// </summary>
        public async void OnDisplayFareRulesPage(object o, TappedEventArgs e)
        {
            await Navigation.PushAsync(new FareRulesPage(Journey));
        }
    }
}
