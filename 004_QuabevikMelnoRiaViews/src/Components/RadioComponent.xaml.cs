/*
 * Radio-style option view whose bindable properties set the title, subtitle, colours, font
 * attributes and checked flag. Their change callbacks write the values straight onto the named
 * XAML labels. Tapping the icon or its row runs one shared command that flips IsChecked and then
 * calls OnCheckedChanged with this component. This class never unchecks other options itself.
 * Changes to IsChecked or either option colour rerun updateView, which recolours the glyphs and
 * collapses or restores the subtitle.
 */
using System;
using System.Windows.Input;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Quabevik.MelnoRia.Views.Components
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RadioComponent : ContentView, IRadioComponent
    {
        /// <summary>
        /// Called only from the tap command, after IsChecked has flipped. Changing IsChecked
        /// through the property or a binding does not call it.
        /// </summary>
        public Action<IRadioComponent> OnCheckedChanged { get; set; }

        public static BindableProperty OptionTapCommandProperty = BindableProperty.Create(propertyName: "OptionTapCommand", returnType: typeof(Command), declaringType: typeof(RadioComponent),
           defaultValue: null, defaultBindingMode: BindingMode.OneWay);

        /// <summary>
        /// Set in the constructor to the toggle command. Reassigning it later does not affect the
        /// two tap recognizers, which keep the command they were given there.
        /// </summary>
        public ICommand OptionTapCommand
        {
            get; set;
        }

        /// <summary>
        /// Exposes the XAML OptionButton label. updateView sets its TextColor, so the glyph's
        /// colour is what shows the checked state.
        /// </summary>
        public global::MelnoRia.Services.DllCode.ViewAbstractions.Components.IconFontLabel RadioButtonView => this.OptionButton;

        /// <summary>
        /// This wrapper glyph always gets UnselectedOptionBackgroundColor, whatever the checked
        /// state.
        /// </summary>
        public global::MelnoRia.Services.DllCode.ViewAbstractions.Components.IconFontLabel RadioButtonBackground => this.OptionButtonWrapper;
        
        public static BindableProperty TitleProperty = BindableProperty.Create(
            propertyName: "Title",
            returnType: typeof(string),
            declaringType: typeof(RadioComponent),
            defaultValue: string.Empty,
            propertyChanged: (bindable, oldValue, newValue) =>
            {
                var label = (bindable as RadioComponent).TitleLabel;
                var value = (string)newValue;
                
                // A blank or whitespace title hides the label instead of leaving an empty row. For
                // example, "  " gives IsVisible false.
                label.IsVisible = !string.IsNullOrWhiteSpace(value);
                label.Text = value;
            });

        public string Title
        {
            get => (string)GetValue(TitleProperty);
            set => SetValue(TitleProperty, value);
        }

        public static BindableProperty SubTitleProperty = BindableProperty.Create(
            propertyName: "SubTitle",
            returnType: typeof(string),
            declaringType: typeof(RadioComponent),
            defaultValue: string.Empty,
            propertyChanged: (bindable, oldValue, newValue) =>
            {
                var label = (bindable as RadioComponent).SubTitleLabel;
                var value = (string)newValue;

                // Unlike the title, a blank subtitle leaves the previous text in place and
                // collapses the label through HeightRequest. For example, setting "Fee" and then
                // "" keeps Text "Fee" at height 0.
                if (!string.IsNullOrWhiteSpace(value)) label.Text = value;
                label.HeightRequest = setSubTitleVisibility(string.IsNullOrWhiteSpace(value));
            });

        public string SubTitle
        {
            get { return (string)GetValue(SubTitleProperty); }
            set { SetValue(SubTitleProperty, value); }
        }

        /// <summary>
        /// Two-way, so a tap toggle is written back to a bound source. Every change reruns
        /// updateView.
        /// </summary>
        public static BindableProperty IsCheckedProperty = BindableProperty.Create(
            propertyName: "IsChecked",
            returnType: typeof(bool),
            declaringType: typeof(RadioComponent),
            defaultValue: false,
            defaultBindingMode: BindingMode.TwoWay,
            propertyChanged: (bindable, oldValue, newValue) =>
            {
                (bindable as RadioComponent).updateView();
            });

        public bool IsChecked
        {
            get { return (bool)GetValue(IsCheckedProperty); }
            set { SetValue(IsCheckedProperty, value); }
        }

        /// <summary>
        /// Payload with no default and no callback. The component only stores it, so it can be read
        /// from the IRadioComponent passed to OnCheckedChanged.
        /// </summary>
        public static BindableProperty ValueProperty = BindableProperty.Create(
            propertyName: "Value",
            returnType: typeof(object),
            declaringType: typeof(RadioComponent)
            );

        public object Value
        {
            get { return GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        /// <summary>
        /// Applied in updateView as the option glyph's TextColor while checked, not as a
        /// background.
        /// </summary>
        public static BindableProperty SelectedOptionBackgroundColorProperty = BindableProperty.Create(
            propertyName: "SelectedOptionBackgroundColor",
            returnType: typeof(Color),
            declaringType: typeof(RadioComponent),
            defaultValue: Color.Default,
            defaultBindingMode: BindingMode.OneWay,
            propertyChanged: (bindable, oldValue, newValue) =>
            {
                (bindable as RadioComponent).updateView();
            });

        public Color SelectedOptionBackgroundColor
        {
            get { return (Color)GetValue(SelectedOptionBackgroundColorProperty); }
            set { SetValue(SelectedOptionBackgroundColorProperty, value); }
        }

        /// <summary>
        /// Used as the glyph's TextColor while unchecked and always as the wrapper's TextColor.
        /// </summary>
        public static BindableProperty UnselectedOptionBackgroundColorProperty = BindableProperty.Create(
            propertyName: "UnselectedOptionBackgroundColor",
            returnType: typeof(Color),
            declaringType: typeof(RadioComponent),
            defaultValue: Color.Default,
            defaultBindingMode: BindingMode.OneWay,
            propertyChanged: (bindable, oldValue, newValue) =>
            {
                (bindable as RadioComponent).updateView();
            });

        public Color UnselectedOptionBackgroundColor
        {
            get { return (Color)GetValue(UnselectedOptionBackgroundColorProperty); }
            set { SetValue(UnselectedOptionBackgroundColorProperty, value); }
        }

        /// <summary>
        /// Copies the value onto the component's own BackgroundColor. Setting BackgroundColor
        /// directly does not update this property.
        /// </summary>
        public static BindableProperty RadioContainerBackgroundColorProperty = BindableProperty.Create(
            propertyName: "RadioContainerBackgroundColor",
            returnType: typeof(Color),
            declaringType: typeof(RadioComponent),
            defaultValue: Color.Default,
            defaultBindingMode: BindingMode.OneWay,
            propertyChanged: (bindable, oldValue, newValue) =>
            {
                (bindable as RadioComponent).BackgroundColor = (Color)newValue;
            });

        public Color RadioContainerBackgroundColor
        {
            get { return (Color)GetValue(RadioContainerBackgroundColorProperty); }
            set { SetValue(RadioContainerBackgroundColorProperty, value); }
        }

        public View RadioContainer => this.RadioContainerView;


        /// <summary>
        /// Recomputes everything from the current property values, so it gives the same result from
        /// whichever callback runs it. Example: with Selected red and Unselected grey, checked
        /// gives a red icon on a grey wrapper, and unchecked makes both grey.
        /// </summary>
        private void updateView()
        {
            RadioButtonView.TextColor = this.IsChecked ? this.SelectedOptionBackgroundColor : this.UnselectedOptionBackgroundColor;
            RadioButtonBackground.TextColor = this.UnselectedOptionBackgroundColor;
            // Repeats the SubTitle rule, so the subtitle stays collapsed or restored whenever the
            // view refreshes.
            SubTitleLabel.HeightRequest = setSubTitleVisibility(string.IsNullOrWhiteSpace(this.SubTitle));
        }

        /// <summary>
        /// This and the three properties below pass their value straight to a label property and
        /// have no other effect.
        /// </summary>
        public static BindableProperty TitleFontAttributeProperty = BindableProperty.Create(
            propertyName: "TitleFontAttribute",
            returnType: typeof(FontAttributes),
            declaringType: typeof(RadioComponent),
            defaultValue: FontAttributes.None,
            defaultBindingMode: BindingMode.OneWay,
            propertyChanged: (bindable, oldValue, newValue) =>
            {
                ((RadioComponent)bindable).TitleLabel.FontAttributes = (FontAttributes)newValue;
            });

        public FontAttributes TitleFontAttribute
        {
            get { return (FontAttributes)GetValue(TitleFontAttributeProperty); }
            set { SetValue(TitleFontAttributeProperty, value); }
        }

        public static BindableProperty SubTitleFontAttributeProperty = BindableProperty.Create(
            propertyName: "SubTitleFontAttribute",
            returnType: typeof(FontAttributes),
            declaringType: typeof(RadioComponent),
            defaultValue: FontAttributes.None,
            defaultBindingMode: BindingMode.OneWay,
            propertyChanged: (bindable, oldValue, newValue) =>
            {
                ((RadioComponent)bindable).SubTitleLabel.FontAttributes = (FontAttributes)newValue;
            });

        public FontAttributes SubTitleFontAttribute
        {
            get { return (FontAttributes)GetValue(SubTitleFontAttributeProperty); }
            set { SetValue(SubTitleFontAttributeProperty, value); }
        }

        public static BindableProperty TitleLabelColorProperty = BindableProperty.Create(
            propertyName: "TitleLabelColor",
            returnType: typeof(Color),
            declaringType: typeof(RadioComponent),
            defaultValue: Color.Default,
            defaultBindingMode: BindingMode.OneWay,
            propertyChanged: (bindable, oldValue, newValue) =>
            {
                ((RadioComponent)bindable).TitleLabel.TextColor = (Color)newValue;
            });

        public Color TitleLabelColor
        {
            get { return (Color)GetValue(TitleLabelColorProperty); }
            set { SetValue(TitleLabelColorProperty, value); }
        }

        public static BindableProperty SubTitleLabelColorProperty = BindableProperty.Create(
            propertyName: "SubTitleLabelColor",
            returnType: typeof(Color),
            declaringType: typeof(RadioComponent),
            defaultValue: Color.Default,
            defaultBindingMode: BindingMode.OneWay,
            propertyChanged: (bindable, oldValue, newValue) =>
            {
                ((RadioComponent)bindable).SubTitleLabel.TextColor = (Color)newValue;
            });

        public Color SubTitleLabelColor
        {
            get { return (Color)GetValue(SubTitleLabelColorProperty); }
            set { SetValue(SubTitleLabelColorProperty, value); }
        }
        /// <summary>
        /// Turns "subtitle is empty" into a HeightRequest: 0 collapses the label, and -1 means no
        /// explicit request, so the label sizes to its text. Calling it with no argument returns 0.
        /// </summary>
        private static int setSubTitleVisibility(bool isEmpty = true)
        {
            if (!isEmpty)
            {
                return -1; // Default 
            }
            return 0;
        }

        public RadioComponent()
        {
            InitializeComponent();

            // Toggles before invoking the callback, so the callback sees the new IsChecked value.
            // OnCheckedChanged is invoked without a null check and must be assigned before the
            // first tap.
            OptionTapCommand = new Command(() =>
            {
                this.IsChecked = !this.IsChecked;
                this.OnCheckedChanged(this);
            });

            // The icon and its row each get their own recognizer sharing the same command, so a
            // tap on either one toggles the state.
            RadioButtonView.GestureRecognizers.Add(new TapGestureRecognizer() { Command = OptionTapCommand });

            RadioButtonStackLayout.GestureRecognizers.Add(new TapGestureRecognizer() { Command = OptionTapCommand });
        }
    }
}
