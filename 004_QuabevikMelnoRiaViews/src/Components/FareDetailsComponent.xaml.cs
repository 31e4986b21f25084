/*
 * Shows a fare-inclusion heading and subheading whose texts come from IResources, and makes the
 * component tappable through a bindable NavigationCommand.
 */
using Quabevik.MelnoRia.Views.Interfaces.Interfaces;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Resources;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Quabevik.MelnoRia.Views.Components
{
    public partial class FareDetailsComponent : ContentView, IFareDetailsComponent
    {
        private IResources _goResources;

        /// <summary>
        /// The change callback copies each new command onto FareDetailsTapRecognizer, so a tap runs
        /// whichever command is currently bound. Binding null leaves the recognizer with no
        /// command.
        /// </summary>
        public static BindableProperty NavigationCommandProperty = BindableProperty.Create(nameof(NavigationCommand), typeof(Command), typeof(TotalCostSummaryView), null, BindingMode.OneWay, null,
            (bindable, oldValue, newValue) =>
            {
                ((FareDetailsComponent)bindable).FareDetailsTapRecognizer.Command = (Command)newValue;
            });

        public Command NavigationCommand
        {
            get { return (Command)GetValue(NavigationCommandProperty); }
            set { SetValue(NavigationCommandProperty, value); }
        }

        public FareDetailsComponent()
        {
            InitializeComponent();
            this._goResources = DependencyService.Get<IResources>();
            // Runs after InitializeComponent and the resource lookup, since it writes to
            // XAML-declared labels using _goResources.
            createDetailLabels();
        }

        private void createDetailLabels()
        {
            // The heading uses the primary brand colour at size 16, and the subheading uses the
            // secondary colour at size 11.
            fairInclusionLabel.Text = _goResources.GetString("FareInclusionText");
            fairInclusionLabel.TextColor = (Color)Application.Current.Resources["BrandPrimary"];
            fairInclusionLabel.FontSize = 16;

            fairInclusionSubLabel.Text = _goResources.GetString("FareInclusionSubText");
            fairInclusionSubLabel.TextColor = (Color)Application.Current.Resources["BrandSecondary"];
            fairInclusionSubLabel.FontSize = 11;
        }
    }
}
