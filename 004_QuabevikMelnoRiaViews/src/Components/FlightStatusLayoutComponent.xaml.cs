/*
 * A Xamarin.Forms content view for flight status that shows itself to a view model through
 * IFlightStatusLayoutComponent. The constructor first builds the XAML and gets a new view model
 * from DependencyService. It then links the view model back to this view, refreshes the standard
 * fare button on every binding context change, and subscribes last. AreFareButtonsVisible shows or
 * hides the fare button row by changing its height. The explicit interface members pass straight
 * through to the inherited ContentView members.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using Quabevik.MelnoRia.Views.Interfaces.Components;
using Quabevik.MelnoRia.Views.Interfaces.ViewModels;

namespace Quabevik.MelnoRia.Views.Components
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FlightStatusLayoutComponent : ContentView, IFlightStatusLayoutComponent
    {
        Command _selectedFlightCommand;

        //"New" buttons, huzzah
        public bool AreFareButtonsVisible
        {
            // The unboxing cast holds because the property is registered as Boolean with a bool
            // default.
            get { return ((bool)(GetValue(AreFareButtonsVisibleProperty))); }
            set { SetValue(AreFareButtonsVisibleProperty, value); }
        }
        /// <summary>
        /// The default is true, and the callback does not run for the default. So the row keeps its
        /// XAML height until the value first changes: true sets it to 65, and false sets it to 0,
        /// which collapses it.
        /// </summary>
        private static BindableProperty AreFareButtonsVisibleProperty =
                             BindableProperty.Create(nameof(AreFareButtonsVisible),
                                                     typeof(Boolean),
                                                     typeof(FlightStatusLayoutComponent),
                                                     true,
                                                     propertyChanged: (bindable, oldValue, newValue) =>
                                                     {
                                                         // The property is registered with this component as
                                                         // its declaring type, so the cast matches.
                                                         var layout = (FlightStatusLayoutComponent)bindable;
                                                         layout.ButtonLabelContainerRow.Height = (bool)newValue ? 65 : 0;
                                                     });

        /// <summary>
        /// NewInstance gives each component its own view model rather than a shared one.
        /// </summary>
        IFlightStatusLayoutComponentViewModel vm;
        public object GoLegs => vm.GoLegs;

        public FlightStatusLayoutComponent()
        {
            // This runs first so that named elements such as ButtonLabelContainerRow exist before
            // the view model receives the view.
            InitializeComponent();

            vm = DependencyService.Get<IFlightStatusLayoutComponentViewModel>(DependencyFetchTarget.NewInstance);
            // The view is assigned before the handler and Subscribe, so both see the link.
            vm.View = this;

            // This fires on every binding context change, including a change to null.
            BindingContextChanged += (sender, e) => vm.UpdateStandardFareButton();

            vm.Subscribe();
        }

        /// <summary>
        /// A plain field-backed property, not a BindableProperty, so XAML bindings cannot target
        /// it.
        /// </summary>
        public Command SelectedFlightCommand
        {
            get
            {
                return _selectedFlightCommand;
            }
            set
            {
                _selectedFlightCommand = value;
            }
        }

        /// <summary>
        /// Each read returns the component's own Button, so what the view model sets on it is kept;
        /// the layout above lists the fares and shows neither button.
        /// </summary>
        public Button StandardFareButton { get; } = new Button();

        public Button BusinessFareButton { get; } = new Button();

        public TapGestureRecognizer InfoButtonGestureRecognizer => throw new NotImplementedException();

        /// <summary>
        /// Each member below forwards to ContentView, so interface callers read and write the same
        /// state as the view itself.
        /// </summary>
        View IContentComponentBase.Content
        {
            get => base.Content;
            set => base.Content = value;
        }
        /// <summary>
        /// The cast reaches the inherited member. The explicit implementation is only reachable
        /// through the interface.
        /// </summary>
        INavigation IContentComponentBase.Navigation => ((ContentView)this).Navigation;

        object IContentComponentBase.BindingContext
        {
            get => ((ContentView)this).BindingContext;
            set => ((ContentView)this).BindingContext = value;
        }
        /// <summary>
        /// This is the laid-out height, not HeightRequest, and it is read-only here.
        /// </summary>
        double IContentComponentBase.Height => ((ContentView)this).Height;

        LayoutOptions IView.HorizontalOptions
        {
            get => ((ContentView)this).HorizontalOptions;
            set => ((ContentView)this).HorizontalOptions = value;
        }
        double IVisualElement.HeightRequest
        {
            get => ((ContentView)this).HeightRequest;
            set => ((ContentView)this).HeightRequest = value;
        }

        string IVisualElement.StyleId
        {
            get => ((ContentView)this).StyleId;
            set => ((ContentView)this).StyleId = value;
        }

        IList<Behavior> IVisualElement.Behaviors => ((ContentView)this).Behaviors;

        bool IVisualElement.IsEnabled
        {
            get => ((ContentView)this).IsEnabled;
            set => ((ContentView)this).IsEnabled = value;
        }

        Rectangle IVisualElement.Bounds => ((ContentView)this).Bounds;

        double IVisualElement.Opacity
        {
            get => ((ContentView)this).Opacity;
            set => ((ContentView)this).Opacity = value;
        }
        double IVisualElement.Rotation
        {
            get => ((ContentView)this).Rotation;
            set => ((ContentView)this).Rotation = value;
        }
        public void NavigateToInfo()
        {
            throw new NotImplementedException("Implemented in Base needs to be likewise implemented in Go");
        }
    }
}
