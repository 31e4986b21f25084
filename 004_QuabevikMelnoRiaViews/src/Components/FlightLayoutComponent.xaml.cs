using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using System.Runtime.CompilerServices;
using System;

using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;

namespace Quabevik.MelnoRia.Views.Components
{
    /// <summary>
    /// The flight layout component.
    /// </summary>
    public partial class FlightLayoutComponent : IFlightLayoutComponent
    {
        #region Fields

        /// <summary>
        /// The selected flight command.
        /// </summary>
        private Command _selectedFlightCommand;

        /// <summary>
        /// The view model of the component.
        /// </summary>
        private IFlightLayoutComponentViewModel vm;

        #endregion

        /// <summary>
        /// Specifies if fare buttons are visible or not.
        /// </summary>
        public bool AreFareButtonsVisible
        {
            // The default is true, which keeps the button row visible; setting false collapses its
            // height from 65 to 0 without removing the buttons.
            get { return (bool)GetValue(AreFareButtonsVisibleProperty); }
            set { SetValue(AreFareButtonsVisibleProperty, value); }
        }

        /// <summary>
        /// The are fare buttons visible property.
        /// </summary>
        private static readonly BindableProperty AreFareButtonsVisibleProperty = BindableProperty.Create(
            propertyName: nameof(AreFareButtonsVisible),
            returnType: typeof(bool),
            declaringType: typeof(FlightLayoutComponent),
            defaultValue: true,
            defaultBindingMode: BindingMode.TwoWay,
            validateValue: null,
            propertyChanged: (bindable, oldValue, newValue) =>
            {
                (bindable as FlightLayoutComponent).ButtonLabelContainerRow.Height = (bool)newValue ? 65 : 0;
            });

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="FlightLayoutComponent"/> class.
        /// </summary>
        public FlightLayoutComponent()
        {
            // InitializeComponent must run first, because the AreFareButtonsVisible change handler
            // sets ButtonLabelContainerRow.Height and that row comes from the XAML.
            this.InitializeComponent();
            // NewInstance gives every component its own view model, so two components on one
            // screen never share Legs or state through the locator.
            vm = DependencyService.Get<IFlightLayoutComponentViewModel>(DependencyFetchTarget.NewInstance);
            // The view model gets its back-reference to this component before Subscribe runs, in
            // case Subscribe reaches the view.
            vm.View = this;

            // Each new BindingContext refreshes the standard fare button, so the button follows
            // whatever data the component is bound to.
            this.BindingContextChanged += (sender, e) => {
                vm.UpdateStandardFareButton();
            };
            

            // Subscribe is called last, after View and the BindingContextChanged handler are set;
            // nothing here ever unsubscribes.
            vm.Subscribe();

        }

        /// <summary>
        /// A command associated with selecting a flight triggered by pressing select flight button.
        /// </summary>
        public Command SelectedFlightCommand
        {
            get => _selectedFlightCommand;
            set => _selectedFlightCommand = value;
        }

        /// <summary>
        /// An instance of Standard Fare Button.
        /// </summary>
        public Button StandardFareButton { get; } = new Button();

        /// <summary>
        /// An instance of Business Fare Button.
        /// </summary>
        public Button BusinessFareButton { get; } = new Button();

        /// <summary>
        /// Legs is read from the view model on each access, with no copy held by the component.
        /// </summary>
        public object Legs { get => vm.Legs; }
        #endregion

        #region Methods

        public TapGestureRecognizer InfoButtonGestureRecognizer => throw new NotImplementedException();

        public void NavigateToInfo() => throw new NotImplementedException("Implemented in Base needs to be likewise implemented in Go");

        #endregion
    }
}
