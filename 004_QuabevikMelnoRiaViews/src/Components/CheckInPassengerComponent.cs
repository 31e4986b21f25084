using MelnoRia.Services.DllCode.ViewAbstractions.Components;
using MelnoRia.Services.DllCode.ViewAbstractions.Converters;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using Quabevik.MelnoRia.ViewModels.ViewModels;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.Views.Components
{
    /// <summary>
    /// One passenger row of the check-in details page: a switch to pick the passenger and a button
    /// for the travel documents. Each toggle updates the check-in selection and tells the page.
    /// </summary>
    public class CheckInPassengerComponent : ContentView, ICheckInPassengerComponent
    {
        readonly MR.Gestures.Switch _switch = new MR.Gestures.Switch { VerticalOptions = LayoutOptions.Center };
        readonly MR.Gestures.Button _addEditButton = new MR.Gestures.Button { Text = "Add / edit travel document", IsVisible = false };

        public CheckInPassengerComponent()
        {
            var first = new Label { VerticalOptions = LayoutOptions.Center };
            first.SetBinding(Label.TextProperty, "Passenger.Name.First");
            var name = new Label { VerticalOptions = LayoutOptions.Center, HorizontalOptions = LayoutOptions.FillAndExpand };
            name.SetBinding(Label.TextProperty, "Passenger.Name.Last");
            _switch.SetBinding(Switch.IsToggledProperty, "IsSwitchToggled", BindingMode.TwoWay);
            _switch.SetBinding(IsEnabledProperty, "IsCheckedIn", converter: new InverseBooleanConverter());
            _switch.Toggled += onToggled;
            _addEditButton.Clicked += (sender, e) => (BindingContext as ICheckInPassengerViewModel)?.NavigateToTravelDocument();

            Content = new StackLayout
            {
                Padding = new Thickness(15, 5),
                Children =
                {
                    new StackLayout { Orientation = StackOrientation.Horizontal, Children = { first, name, _switch } },
                    _addEditButton
                }
            };
        }

        async void onToggled(object sender, ToggledEventArgs e)
        {
            if (BindingContext is GoCheckInPassengerViewModel goVm)
                await goVm.UpdateCheckinManager(_switch, _addEditButton);
            else if (BindingContext is ICheckInPassengerViewModel vm)
                await vm.UpdateCheckinManager(_switch, _addEditButton);
            // The details page listens for this sender type to refresh its check-in button.
            MessagingCenter.Send(this, "Update_Check_In_Details_Button");
        }
    }
}
