/*
 * Shows three buttons as a single-choice selector whose captions, row height, initial selection
 * and shared command are bindable. A click or a new DefaultSelectedButtonIndex restyles all three
 * buttons, so that exactly one carries the selected style from the application resources. The
 * selection is held as the strings "0", "1" and "2", not as numbers. The Command is copied onto
 * the buttons only when the binding context changes, so a Command assigned after that is not
 * copied.
 */
using Quabevik.MelnoRia.Services.Helpers;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Quabevik.MelnoRia.Views.Components
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ThreeWayButtonSelector : ContentView
    {
        /// <summary>
        /// The 50.0 default does not run this callback, so ButtonRow keeps its XAML height until a
        /// value is set.
        /// </summary>
        public static readonly BindableProperty ContainerHeightProperty = BindableProperty.Create(nameof(ContainerHeight),
            typeof(double),
            typeof(ThreeWayButtonSelector),
            defaultValue: 50.0, defaultBindingMode: BindingMode.TwoWay,
            propertyChanged: (bindable, oldValue, newValue) =>
            {
                var panel = (ThreeWayButtonSelector)bindable;
                panel.ButtonRow.Height = (double)newValue;
            });
        public double ContainerHeight
        {
            get => (double)GetValue(ContainerHeightProperty);
            set => SetValue(ContainerHeightProperty, value);
        }
        /// <summary>
        /// The default caption is read once, when the static field is initialized. Like any
        /// default, it does not run propertyChanged, so buttonA shows it only if something sets
        /// ButtonAText.
        /// </summary>
        public static readonly BindableProperty ButtonATextProperty = BindableProperty.Create(
        nameof(ButtonAText),
        typeof(string),
        typeof(ThreeWayButtonSelector),
        defaultValue: GoHelper.GetResourceString("BtnA"),
        defaultBindingMode: BindingMode.TwoWay,
        propertyChanged: (bindable, oldValue, newValue) =>
        {
            var panel = (ThreeWayButtonSelector)bindable;
            panel.buttonA.Text = (string)newValue;
        });
        public string ButtonAText
        {
            get => (string)GetValue(ButtonATextProperty);
            set => SetValue(ButtonATextProperty, value);
        }

        public static readonly BindableProperty ButtonBTextProperty = BindableProperty.Create(
        nameof(ButtonBText),
        typeof(string),
        typeof(ThreeWayButtonSelector),
        defaultValue: GoHelper.GetResourceString("BtnB"),
        defaultBindingMode: BindingMode.TwoWay,
        propertyChanged: (bindable, oldValue, newValue) =>
        {
            var panel = (ThreeWayButtonSelector)bindable;
            panel.buttonB.Text = (string)newValue;
        });
        public string ButtonBText
        {
            get => (string)GetValue(ButtonBTextProperty);
            set => SetValue(ButtonBTextProperty, value);
        }

        public static readonly BindableProperty ButtonCTextProperty = BindableProperty.Create(
        nameof(ButtonCText),
        typeof(string),
        typeof(ThreeWayButtonSelector),
        defaultValue: GoHelper.GetResourceString("BtnC"),
        defaultBindingMode: BindingMode.TwoWay,
        propertyChanged: (bindable, oldValue, newValue) =>
        {
            var panel = (ThreeWayButtonSelector)bindable;
            panel.buttonC.Text = (string)newValue;
        });
        public string ButtonCText
        {
            get => (string)GetValue(ButtonCTextProperty);
            set => SetValue(ButtonCTextProperty, value);
        }

        /// <summary>
        /// Typed as a string, not an int. Any value other than "0", "1" or "2" leaves the button
        /// styles as they were, because SetButtonSelected has no default case.
        /// </summary>
        public static readonly BindableProperty DefaultSelectedButtonIndexProperty = BindableProperty.Create(
        nameof(DefaultSelectedButtonIndex),
        typeof(string),
        typeof(ThreeWayButtonSelector),
        defaultValue: "1",
        defaultBindingMode: BindingMode.TwoWay,
        propertyChanged: (bindable, oldValue, newValue) =>
        {
            var panel = (ThreeWayButtonSelector)bindable;
            panel.SetButtonSelected((string)newValue);
        });
        public string DefaultSelectedButtonIndex
        {
            get => (string)GetValue(DefaultSelectedButtonIndexProperty);
            set => SetValue(DefaultSelectedButtonIndexProperty, value);
        }

        /// <summary>
        /// Registered by the literal name "Command", which matches the property below.
        /// </summary>
        public static readonly BindableProperty CommandProperty = BindableProperty.Create("Command",
            typeof(Command),
            typeof(ThreeWayButtonSelector),
            defaultValue: null,
            defaultBindingMode: BindingMode.TwoWay);
        public Command Command
        {
            get => (Command)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        public ThreeWayButtonSelector()
        {
            InitializeComponent();
            // Clicks only restyle the buttons. They never write DefaultSelectedButtonIndex, so a
            // binding on that property is not updated by a click.
            this.buttonA.Clicked += (sender, e) => { SetButtonSelected("0"); };
            this.buttonB.Clicked += (sender, e) => { SetButtonSelected("1"); };
            this.buttonC.Clicked += (sender, e) => { SetButtonSelected("2"); };
            // The default "1" never raises propertyChanged, so the middle button is styled as
            // selected explicitly here.
            SetButtonSelected(DefaultSelectedButtonIndex);
            this.BindingContextChanged += (sender, e) => { this.Init(); };
        }

        /// <summary>
        /// A null Command leaves whatever commands the buttons already have.
        /// </summary>
        private void Init()
        {
            if (this.Command != null)
            {
                this.buttonA.Command = this.Command;
                this.buttonB.Command = this.Command;
                this.buttonC.Command = this.Command;
            }
        }

        /// <summary>
        /// Picks one of three fixed style assignments. For example, "2" gives buttonA and buttonB
        /// the unselected style and buttonC the selected one. The styles are looked up by key in
        /// Application.Current.Resources, whose indexer throws if a key is missing.
        /// </summary>
        private void SetButtonSelected(string selectedIndex)
        {
            switch (selectedIndex)
            {
                case "0":
                    buttonA.Style = (Style)Application.Current.Resources["ThreeWaySwitchButtonStyleSelected"];
                    buttonB.Style = (Style)Application.Current.Resources["ThreeWaySwitchButtonStyleUnSelected"];
                    buttonC.Style = (Style)Application.Current.Resources["ThreeWaySwitchButtonStyleUnSelected"];
                    break;

                case "1":
                    buttonA.Style = (Style)Application.Current.Resources["ThreeWaySwitchButtonStyleUnSelected"];
                    buttonB.Style = (Style)Application.Current.Resources["ThreeWaySwitchButtonStyleSelected"];
                    buttonC.Style = (Style)Application.Current.Resources["ThreeWaySwitchButtonStyleUnSelected"];
                    break;

                case "2":
                    buttonA.Style = (Style)Application.Current.Resources["ThreeWaySwitchButtonStyleUnSelected"];
                    buttonB.Style = (Style)Application.Current.Resources["ThreeWaySwitchButtonStyleUnSelected"];
                    buttonC.Style = (Style)Application.Current.Resources["ThreeWaySwitchButtonStyleSelected"];
                    break;

            }
        }
    }
}
