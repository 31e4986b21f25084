/*
 * A card-style option view with radio-button behaviour and card image, expiry month and expiry
 * year fields. Each bindable property's change handler pushes the new value into a named child
 * element created by InitializeComponent, such as TitleLabel, expiryMonth, expiryYear or
 * cardImage. IsChecked and the selected and unselected colours all go through updateView, which
 * recolours the radio icon. One command is shared by two tap targets: it flips IsChecked, which
 * repaints the icon, and then calls the OnCheckedChanged callback.
 */
using System;
using System.Windows.Input;
using MelnoRia.Services.DllCode.ViewAbstractions.Components;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Quabevik.MelnoRia.Views
{
    public partial class CardRadioComponent : ContentView, ICardRadioComponent
    {
        #region BindableProperties

        public static BindableProperty OptionTapCommandProperty = BindableProperty.Create(nameof(OptionTapCommand), typeof(Command), typeof(CardRadioComponent), null, propertyChanged: null, propertyChanging: null, coerceValue: null, defaultValueCreator: null, defaultBindingMode: BindingMode.OneWay);
        /// <summary>
        /// Blank titles hide the label and non-blank titles show it, so "  " hides it and "Visa"
        /// shows "Visa". The handler runs only when the value changes, so with the default empty
        /// string the label keeps its XAML visibility until Title is first set.
        /// </summary>
        public static BindableProperty TitleProperty = BindableProperty.Create(nameof(Title), typeof(string), typeof(CardRadioComponent), string.Empty, BindingMode.Default, propertyChanging: null, coerceValue: null, defaultValueCreator: null,
            propertyChanged: delegate (BindableObject bindable, object oldValue, object newValue)
            {
                var label = ((CardRadioComponent)bindable).TitleLabel;
                string castedValue = (string)newValue;
                // IsNullOrWhiteSpace covers null, empty and whitespace-only text alike, so a null
                // binding value hides the label the same way an empty string does.
                label.IsVisible = !string.IsNullOrWhiteSpace(castedValue);
                label.Text = castedValue;
            });
        public static BindableProperty SubTitleProperty = BindableProperty.Create(nameof(SubTitle), typeof(string), typeof(CardRadioComponent), string.Empty, BindingMode.Default, propertyChanging: null, coerceValue: null, defaultValueCreator: null,
            propertyChanged: (bindable, oldValue, newValue) =>
            {
                var cardRadioComponent = (CardRadioComponent)bindable;
                string castedValue = (string)newValue;

                bool isWhitespace = string.IsNullOrWhiteSpace(castedValue);
            });
        /// <summary>
        /// The default binding mode is TwoWay, so a tap that toggles IsChecked also writes the new
        /// value back to a bound source. Every change, from a tap or from a binding, repaints
        /// through updateView.
        /// </summary>
        public static BindableProperty IsCheckedProperty = BindableProperty.Create(nameof(IsChecked), typeof(bool), typeof(CardRadioComponent), false, BindingMode.TwoWay, propertyChanging: null, defaultValueCreator: null, coerceValue: null,
            propertyChanged: (bindable, oldValue, newValue) =>
            {
                (bindable as CardRadioComponent).updateView();
            });
        /// <summary>
        /// Holds any object the caller attaches to this option, and has no change handler.
        /// </summary>
        public static BindableProperty ValueProperty = BindableProperty.Create(nameof(Value), typeof(object), typeof(CardRadioComponent), null, propertyChanging: null, propertyChanged: null, coerceValue: null, defaultValueCreator: null, defaultBindingMode: BindingMode.Default);
        /// <summary>
        /// Changing either option colour repaints through updateView, so a new colour shows at once
        /// even when IsChecked has not changed.
        /// </summary>
        public static BindableProperty SelectedOptionBackgroundColorProperty = BindableProperty.Create(nameof(SelectedOptionBackgroundColor), typeof(Color), typeof(CardRadioComponent), Color.Default, BindingMode.OneWay, propertyChanging: null, coerceValue: null, defaultValueCreator: null,
            propertyChanged: (bindable, oldValue, newValue) =>
            {
                (bindable as CardRadioComponent).updateView();
            });
        public static BindableProperty UnselectedOptionBackgroundColorProperty = BindableProperty.Create(nameof(UnselectedOptionBackgroundColor), typeof(Color), typeof(CardRadioComponent), Color.Default, BindingMode.OneWay, propertyChanging: null, coerceValue: null, defaultValueCreator: null,
            propertyChanged: (bindable, oldValue, newValue) =>
            {
                (bindable as CardRadioComponent).updateView();
            });
        /// <summary>
        /// The colour is copied onto the component's own BackgroundColor, not onto
        /// RadioContainerView.
        /// </summary>
        public static BindableProperty RadioContainerBackgroundColorProperty = BindableProperty.Create(nameof(RadioContainerBackgroundColor), typeof(Color), typeof(CardRadioComponent), Color.Default, BindingMode.OneWay, propertyChanging: null, coerceValue: null, defaultValueCreator: null,
            propertyChanged: (bindable, oldValue, newValue) =>
            {
                ((CardRadioComponent)bindable).BackgroundColor = (Color)newValue;
            });
        /// <summary>
        /// Font attributes go straight onto TitleLabel, for example Bold for an emphasised title.
        /// </summary>
        public static BindableProperty TitleFontAttributeProperty = BindableProperty.Create(nameof(TitleFontAttribute), typeof(FontAttributes), typeof(CardRadioComponent), FontAttributes.None, BindingMode.OneWay, propertyChanging: null, coerceValue: null, defaultValueCreator: null,
            propertyChanged: (bindable, oldValue, newValue) =>
            {
                (bindable as CardRadioComponent).TitleLabel.FontAttributes = (FontAttributes)newValue;
            });
        public static BindableProperty SubTitleFontAttributeProperty = BindableProperty.Create(nameof(SubTitleFontAttribute), typeof(FontAttributes), typeof(CardRadioComponent), FontAttributes.None, BindingMode.OneWay, propertyChanging: null, coerceValue: null, defaultValueCreator: null,
            propertyChanged: (bindable, oldValue, newValue) =>
            {
            });
        /// <summary>
        /// Title text colour is applied directly to TitleLabel.TextColor.
        /// </summary>
        public static BindableProperty TitleLabelColorProperty = BindableProperty.Create(nameof(TitleLabelColor), typeof(Color), typeof(CardRadioComponent), Color.Default, BindingMode.OneWay, propertyChanging: null, coerceValue: null, defaultValueCreator: null,
            propertyChanged: (bindable, oldValue, newValue) =>
            {
                (bindable as CardRadioComponent).TitleLabel.TextColor = (Color)newValue;
            });
        public static BindableProperty SubTitleLabelColorProperty = BindableProperty.Create(nameof(SubTitleLabelColor), typeof(Color), typeof(CardRadioComponent), Color.Default, BindingMode.OneWay, propertyChanging: null, coerceValue: null, defaultValueCreator: null,
            propertyChanged: (bindable, oldValue, newValue) =>
            {
            });
        /// <summary>
        /// Blank years are ignored, so the label keeps its previous text. Setting "27" and then ""
        /// leaves "27" showing.
        /// </summary>
        public static BindableProperty CardYearProperty = BindableProperty.Create(nameof(CardYear), typeof(string), typeof(CardRadioComponent), string.Empty, BindingMode.Default, propertyChanging: null, coerceValue: null, defaultValueCreator: null,
            propertyChanged: delegate (BindableObject bindable, object oldValue, object newValue)
            {
                var labelComponent = (CardRadioComponent)bindable;
                string castedValue = (string)newValue;
                if (!string.IsNullOrWhiteSpace(castedValue))
                {
                    labelComponent.expiryYear.Text = castedValue;
                }
            });
        /// <summary>
        /// Same rule as CardYear: a blank month leaves expiryMonth unchanged, and a non-blank one
        /// replaces its text.
        /// </summary>
        public static BindableProperty CardMonthProperty = BindableProperty.Create(nameof(CardMonth), typeof(string), typeof(CardRadioComponent), string.Empty, BindingMode.Default, propertyChanging: null, coerceValue: null, defaultValueCreator: null,
            propertyChanged: delegate (BindableObject bindable, object oldValue, object newValue)
            {
                var labelComponent = (CardRadioComponent)bindable;
                string castedValue = (string)newValue;
                if (!string.IsNullOrWhiteSpace(castedValue))
                {
                    labelComponent.expiryMonth.Text = castedValue;
                }
            });
        /// <summary>
        /// A non-blank string is assigned to cardImage.Source, and a blank one keeps the current
        /// image.
        /// </summary>
        public static BindableProperty CardImageProperty = BindableProperty.Create(nameof(CardImage), typeof(string), typeof(CardRadioComponent), string.Empty, BindingMode.Default, propertyChanging: null, coerceValue: null, defaultValueCreator: null,
            propertyChanged: delegate (BindableObject bindable, object oldValue, object newValue)
            {
                var labelComponent = (CardRadioComponent)bindable;
                string castedValue = (string)newValue;
                if (!string.IsNullOrWhiteSpace(castedValue))
                {
                    labelComponent.cardImage.Source = castedValue;
                }
            });
        #endregion

        #region Public properties

        public string CardImage
        {
            get { return (string)GetValue(CardImageProperty); }
            set { SetValue(CardImageProperty, value); }
        }
        public string CardMonth
        {
            get { return (string)GetValue(CardMonthProperty); }
            set { SetValue(CardMonthProperty, value); }
        }
        public string CardYear
        {
            get { return (string)GetValue(CardYearProperty); }
            set { SetValue(CardYearProperty, value); }
        }
        public bool IsChecked
        {
            get { return (bool)GetValue(IsCheckedProperty); }
            set { SetValue(IsCheckedProperty, value); }
        }
        /// <summary>
        /// Called by the tap command after IsChecked has already flipped, with this component as
        /// the argument, so the handler reads the new state.
        /// </summary>
        public Action<ICardRadioComponent> OnCheckedChanged { get; set; }
        public ICommand OptionTapCommand { get; set; }
        /// <summary>
        /// These expose the XAML-created children through the component interface, so the same
        /// elements that updateView recolours can be reached from outside.
        /// </summary>
        public IconFontLabel RadioButtonBackground => OptionButtonWrapper;
        public IconFontLabel RadioButtonView => OptionButton;
        public View RadioContainer => RadioContainerView;
        public Color RadioContainerBackgroundColor
        {
            get { return (Color)GetValue(RadioContainerBackgroundColorProperty); }
            set { SetValue(RadioContainerBackgroundColorProperty, value); }
        }
        public Color SelectedOptionBackgroundColor
        {
            get { return (Color)GetValue(SelectedOptionBackgroundColorProperty); }
            set { SetValue(SelectedOptionBackgroundColorProperty, value); }
        }
        public string SubTitle
        {
            get { return (string)GetValue(SubTitleProperty); }
            set { SetValue(SubTitleProperty, value); }
        }
        public FontAttributes SubTitleFontAttribute
        {
            get { return (FontAttributes)GetValue(SubTitleFontAttributeProperty); }
            set { SetValue(SubTitleFontAttributeProperty, value); }
        }
        public Color SubTitleLabelColor
        {
            get { return (Color)GetValue(SubTitleLabelColorProperty); }
            set { SetValue(SubTitleLabelColorProperty, value); }
        }
        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }
        public FontAttributes TitleFontAttribute
        {
            get { return (FontAttributes)GetValue(TitleFontAttributeProperty); }
            set { SetValue(TitleFontAttributeProperty, value); }
        }
        public Color TitleLabelColor
        {
            get { return (Color)GetValue(TitleLabelColorProperty); }
            set { SetValue(TitleLabelColorProperty, value); }
        }
        public Color UnselectedOptionBackgroundColor
        {
            get { return (Color)GetValue(UnselectedOptionBackgroundColorProperty); }
            set { SetValue(UnselectedOptionBackgroundColorProperty, value); }
        }
        public object Value
        {
            get { return GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }
        /// <summary>
        /// Explicit interface member that forwards to the view's own BindingContext, so a context
        /// set through ICardRadioComponent reaches the XAML bindings.
        /// </summary>
        object ICardRadioComponent.BindingContext { get => base.BindingContext; set => base.BindingContext = value; }
        #endregion Public properties

        #region Constructor

        public CardRadioComponent()
        {
            // Must run first, because the gesture wiring below reads RadioButtonView and
            // RadioButtonStackLayout, which exist only after the XAML is loaded.
            InitializeComponent();

            // The order matters. Setting IsChecked fires its change handler and repaints the icon,
            // and only then is OnCheckedChanged invoked, so listeners see both the new value and
            // the updated colour.
            OptionTapCommand =
                new Command(() =>
                {
                    IsChecked = !IsChecked;
                    OnCheckedChanged?.Invoke(this);
                });
            // The same command instance goes to both the icon and its stack layout, so a tap on
            // either toggles the same way.
            RadioButtonView.GestureRecognizers.Add(new TapGestureRecognizer { Command = this.OptionTapCommand });
            RadioButtonStackLayout.GestureRecognizers.Add(new TapGestureRecognizer { Command = this.OptionTapCommand });


        }
        #endregion Constructor

        #region Local Methods

        /// <summary>
        /// The front icon takes the selected colour when checked and the unselected colour
        /// otherwise, while the background icon always takes the unselected colour. With red for
        /// selected and grey for unselected, a checked card shows a red icon over a grey one, and
        /// an unchecked card shows grey over grey.
        /// </summary>
        private void updateView()
        {
            RadioButtonView.TextColor = IsChecked ? SelectedOptionBackgroundColor : UnselectedOptionBackgroundColor;
            RadioButtonBackground.TextColor = UnselectedOptionBackgroundColor;
        }

        private static int setSubTitleVisibility(bool isEmpty = true)
        {
            if (!isEmpty)
                return -1;

            return 0;
        }

        #endregion Local methods
    }
}
