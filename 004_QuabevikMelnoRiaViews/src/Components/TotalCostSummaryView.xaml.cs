/*
 * Code-behind for a tappable total-cost summary: it loads its XAML layout and forwards whatever
 * Command is bound to it onto the tap gesture recognizer inside that layout, so tapping the
 * summary executes the bound command.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Quabevik.MelnoRia.Views.Components
{
    public partial class TotalCostSummaryView : ContentView
    {
        public TotalCostSummaryView()
        {
            // Must run before any Command change, because the change handler writes to the gesture
            // recognizer field this call creates.
            InitializeComponent();
        }
        /// <summary>
        /// The handler copies each new value, including null, straight to the recognizer, so
        /// unbinding the command also stops taps from executing anything.
        /// </summary>
        public static BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(Command), typeof(TotalCostSummaryView), defaultValue: null,
                                                       defaultBindingMode: BindingMode.TwoWay,
                                                       propertyChanging: null,
                                                       propertyChanged: (bindable, oldValue, newValue) =>
                                                       {
                                                           ((TotalCostSummaryView)bindable).TotalCostSummaryGestureRecognizer.Command = (Command)newValue;
                                                       },
                                                       validateValue: null);

        public Command Command
        {
            get { return (Command)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

    }
}
