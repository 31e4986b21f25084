/*
 * Station picker that shows the chosen origin and destination and an icon for the trip type.
 * Changes to the bound station properties update the labels and toggle between an empty selector
 * and the selected-station panel. A tap on either side opens StationsPage. That page gets one of
 * the parent-supplied setter actions, so a pick travels back through the parent rather than into
 * this control. The swap gesture reads the codes currently shown, finds the matching stations, and
 * passes each one to the opposite setter.
 */
using System;
using System.Linq;
using MelnoRia.Services.DllCode.ViewAbstractions.Components;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using Quabevik.MelnoRia.Views.Pages;
using MelnoRia.Services.DllCode.MobileServices.ServiceContracts;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileServices.Models;

namespace Quabevik.MelnoRia.Views.Components
{
    public partial class StationSelectorComponent : ContentView
    {
        /// <summary>
        /// Origin and destination bind two-way, and any change calls UpdateStation with direction 0
        /// for origin and 1 for destination. IsRoundTrip binds one-way, defaults to false and
        /// redraws the trip-type icon. The two setter actions come from the parent and are the only
        /// way this control reports a chosen station.
        /// </summary>
        public static readonly BindableProperty
            OriginStationProperty = BindableProperty.Create(
                "OriginStation", typeof(IStationViewModel), typeof(StationSelectorComponent), defaultBindingMode: BindingMode.TwoWay,
                propertyChanged: ((bindable, oldValue, newValue) => ((StationSelectorComponent) bindable).UpdateStation((IStationViewModel) newValue, 0, (StationSelectorComponent) bindable))),
            DestinationStationProperty = BindableProperty.Create("DestinationStation", typeof(IStationViewModel), typeof(StationSelectorComponent), defaultBindingMode: BindingMode.TwoWay,
                propertyChanged: ((bindable, oldValue, newValue) => ((StationSelectorComponent) bindable).UpdateStation((IStationViewModel) newValue, 1, (StationSelectorComponent) bindable))),
            IsRoundTripProperty = BindableProperty.Create("IsRoundTrip", typeof(bool), typeof(StationSelectorComponent), defaultValue: false,
                defaultBindingMode: BindingMode.OneWay, propertyChanged: ((bindable, oldValue, newValue) => ((StationSelectorComponent) bindable).UpdateTripTypeIcon((bool) newValue))),
            SelectedOriginStationSetterProperty = BindableProperty.Create(
                "SelectedOriginStationSetter", typeof(Action<IStationViewModel>), typeof(StationSelectorComponent), defaultBindingMode: BindingMode.OneWay),
            SelectedDestinationStationSetterProperty = BindableProperty.Create("SelectedDestinationStationSetter", typeof(Action<IStationViewModel>), typeof(StationSelectorComponent), defaultBindingMode: BindingMode.OneWay);

        /// <summary>
        /// Set while a picker tap is being handled, so repeated taps cannot push several
        /// StationsPage instances during one navigation.
        /// </summary>
        private bool _hasBeenClicked;
        private IStationSelectorComponentViewModel vm;
        public Label destinationLabel;

        public Label originLabel;

        public IStationViewModel OriginStation
        {
            get => (IStationViewModel) GetValue(OriginStationProperty);
            set => SetValue(OriginStationProperty, value);
        }

        public IStationViewModel DestinationStation
        {
            get => (IStationViewModel) GetValue(DestinationStationProperty);
            set => SetValue(DestinationStationProperty, value);
        }

        public bool IsRoundTrip
        {
            get => (bool) GetValue(IsRoundTripProperty);
            set => SetValue(IsRoundTripProperty, value);
        }

        public Action<IStationViewModel> SelectedOriginStationSetter
        {
            get => (Action<IStationViewModel>) GetValue(SelectedOriginStationSetterProperty);
            set => SetValue(SelectedOriginStationSetterProperty, value);
        }

        public Action<IStationViewModel> SelectedDestinationStationSetter
        {
            get => (Action<IStationViewModel>) GetValue(SelectedDestinationStationSetterProperty);
            set => SetValue(SelectedDestinationStationSetterProperty, value);
        }

        public StationSelectorComponent()
        {
            InitializeComponent();
            // NewInstance gives each component its own view model, not a shared one.
            vm = Xamarin.Forms.DependencyService.Get<IStationSelectorComponentViewModel>(DependencyFetchTarget.NewInstance);
            // The propertyChanged callback only runs when the value changes, so the icon for the
            // default false value is applied here explicitly.
            UpdateTripTypeIcon(IsRoundTrip);
        }

        public void UpdateStation(IStationViewModel station, int direction, StationSelectorComponent comp)
        {
            // A null station shows the selector again and clears the code and name text.
            comp.UpdateStation(station?.IATACode, station?.DisplayName, direction, station != null);
        }


        public void UpdateStation(string IATACode, string Name, int direction, bool stationSet)
        {
            // Direction 0 means origin, and any other value means destination.
            if (direction == 0)
            {
                originStationSelector.IsVisible = !stationSet;
                originStationSelected.IsVisible = stationSet;
                originStationCode.Text = IATACode != null ? IATACode : String.Empty;
                originStationName.Text = Name != null ? Name : String.Empty;
            }
            else
            {
                destinationStationSelector.IsVisible = !stationSet;
                destinationStationSelected.IsVisible = stationSet;
                destinationStationCode.Text = IATACode != null ? IATACode : String.Empty;
                destinationStationName.Text = Name != null ? Name : String.Empty;
            }
        }

        private void UpdateTripTypeIcon(bool isRoundTrip)
        {
            tripTypeIcon.IconFont =
                isRoundTrip ? (string)Xamarin.Forms.Application.Current.Resources["RoundTripIconFont"] :
                              (string)Xamarin.Forms.Application.Current.Resources["OneWayIconFont"];

            // A round trip uses size 40 and a one-way trip uses size 28.
            tripTypeIcon.FontSize = isRoundTrip ? 40 : 28;
        }

        public async void OnStationPickerTapped(object o, EventArgs args)
        {
            // Only tap gestures are handled, because they carry the CommandParameter that says
            // which side was tapped.
            if (!(args is TappedEventArgs a))
                return;

            if (_hasBeenClicked)
                return;

            _hasBeenClicked = true;

            // The tap parameter text is parsed as a boolean. True means the destination side and
            // false means the origin side.
            bool isRoundTrip = Convert.ToBoolean(a.Parameter.ToString());

            // The view model is told about the tap before the check below, even when no navigation
            // follows.
            vm.StationPickerTapped(isRoundTrip, OriginStation);

            // Picking a destination needs an origin first. The flag is cleared here so the next
            // tap is not ignored.
            if (isRoundTrip && OriginStation == null)
            {
                _hasBeenClicked = false;
                return;
            }

            // A true parameter passes the destination setter and false passes the origin setter.
            // The flag is cleared only after the push completes.
            await Navigation.PushAsync(new StationsPage(isRoundTrip, OriginStation) { SetSelectedStation = isRoundTrip ? SelectedDestinationStationSetter : SelectedOriginStationSetter });
            _hasBeenClicked = false;
        }

        public void OnTapGestureRecognizerTapped(object sender, EventArgs args)
        {
            // The label spins a full turn from its current angle over 500 ms. The animation is not
            // awaited, so the swap runs while it plays.
            var currentAngle = ((IconFontLabel)sender).Rotation;
            ((IconFontLabel)sender).RotateTo(360 + currentAngle, 500, Easing.CubicInOut);

            // Stations are looked up by the code text shown in the labels, not by the bound
            // properties.
            var originStation = ResourcesManager.Instance?
                                                .Stations?.FirstOrDefault(x => x.IATACode == originStationCode.Text);

            var destinationStation = ResourcesManager.Instance?
                                                     .Stations?.FirstOrDefault(x => x.IATACode == destinationStationCode.Text);

            IClassMapping mapService = Xamarin.Forms.DependencyService.Get<IClassMapping>();

            // The swap only happens when the shown destination code matches a known station.
            if (destinationStation != null)
            {
                IStationViewModel origin = mapService.Map<IStationViewModel>(originStation);
                IStationViewModel destination = mapService.Map<IStationViewModel>(destinationStation);

                // The assignment is crosswise. With origin ABC and destination XYZ, the origin
                // setter gets XYZ and the destination setter gets ABC. The labels here change only
                // when those values come back through OriginStation and DestinationStation.
                SelectedOriginStationSetter?.Invoke(destination);
                SelectedDestinationStationSetter?.Invoke(origin);
            }
        }
    }
}
