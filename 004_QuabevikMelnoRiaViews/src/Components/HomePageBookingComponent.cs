/*
 * Booking card for the home page carousel, built from labels and buttons bound by property name to
 * the journey view model set as its binding context. Each button binds its command by path and
 * passes ReservationNumber as the parameter, so the same card works for any journey that exposes
 * those commands.
 */
using Xamarin.Forms;

namespace Quabevik.MelnoRia.Views.Components
{
    /// <summary>
    /// One booking of the home page carousel, bound to a journey view model: the route and
    /// departure, with the actions the journey offers.
    /// </summary>
    public class HomePageBookingComponent : ContentView
    {
        public HomePageBookingComponent()
        {
            Content = new StackLayout
            {
                Padding = 15,
                Children =
                {
                    boundLabel("ReservationNumber", FontAttributes.Bold),
                    new StackLayout
                    {
                        Orientation = StackOrientation.Horizontal,
                        Children = { boundLabel("Origin", FontAttributes.Bold), new Label { Text = "-" }, boundLabel("Destination", FontAttributes.Bold) }
                    },
                    boundLabel("StandardTimeOfDeparture", FontAttributes.None, "{0:dd MMM yyyy HH:mm}"),
                    boundLabel("FlightDesignators", FontAttributes.None),
                    boundButton("Check in", "ProceedToRetrieveAndCheckInCommand"),
                    boundButton("Itinerary", "ProceedToItineraryCommand"),
                    boundButton("Manage booking", "ProceedToManageBookingCommand"),
                    boundButton("Boarding pass", "ProceedToBoardingPassCommand")
                }
            };
        }

        static Label boundLabel(string path, FontAttributes attributes, string format = null)
        {
            var label = new Label { FontAttributes = attributes };
            // The format applies only at display time: the departure shows as two-digit day, short
            // month name, four-digit year and 24-hour time.
            label.SetBinding(Label.TextProperty, path, stringFormat: format);
            return label;
        }

        static Button boundButton(string text, string commandPath)
        {
            var button = new Button { Text = text };
            // If the context has no such command, the command stays null and the button shows but
            // does nothing.
            button.SetBinding(Button.CommandProperty, commandPath);
            // Every action receives the booking's reservation number, not the whole journey.
            button.SetBinding(Button.CommandParameterProperty, "ReservationNumber");
            return button;
        }
    }
}
