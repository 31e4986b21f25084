/*
 * Check box built from an Image and a Label; a tap anywhere on the view flips IsChecked while the
 * view is enabled. Every change to IsChecked, from a tap or a binding, swaps the image and raises
 * CheckedChanged. Setting either image source also reruns the swap, so the sources can be set in
 * any order and the right picture still shows. Text and font size are copied straight to the
 * label.
 */
using System;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.Views.Components
{
    /// <summary>
    /// A tick box drawn from two images with its text beside it; a tap flips IsChecked.
    /// </summary>
    public class CheckBoxComponent : ContentView
    {
        /// <summary>
        /// TwoWay, so a tap writes the new state back to the bound source.
        /// </summary>
        public static readonly BindableProperty IsCheckedProperty = BindableProperty.Create(nameof(IsChecked), typeof(bool), typeof(CheckBoxComponent), false, BindingMode.TwoWay,
            propertyChanged: (bindable, oldValue, newValue) =>
            {
                // Runs only when the value actually changes, since a bindable property ignores a
                // set to an equal value; setting true twice raises CheckedChanged once.
                var box = (CheckBoxComponent)bindable;
                box.showImage();
                box.CheckedChanged?.Invoke(box, EventArgs.Empty);
            });

        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(CheckBoxComponent), null,
            propertyChanged: (bindable, oldValue, newValue) => ((CheckBoxComponent)bindable)._label.Text = (string)newValue);

        /// <summary>
        /// The default of 14 matches the label's initial size, so the label looks the same before
        /// any set.
        /// </summary>
        public static readonly BindableProperty FontSizeProperty = BindableProperty.Create(nameof(FontSize), typeof(double), typeof(CheckBoxComponent), 14d,
            propertyChanged: (bindable, oldValue, newValue) => ((CheckBoxComponent)bindable)._label.FontSize = (double)newValue);

        /// <summary>
        /// Either image may be null, and the box then shows no picture in that state.
        /// </summary>
        public static readonly BindableProperty CheckedImageSourceProperty = BindableProperty.Create(nameof(CheckedImageSource), typeof(ImageSource), typeof(CheckBoxComponent), null,
            propertyChanged: (bindable, oldValue, newValue) => ((CheckBoxComponent)bindable).showImage());

        public static readonly BindableProperty BackgroundImageSourceProperty = BindableProperty.Create(nameof(BackgroundImageSource), typeof(ImageSource), typeof(CheckBoxComponent), null,
            propertyChanged: (bindable, oldValue, newValue) => ((CheckBoxComponent)bindable).showImage());

        /// <summary>
        /// The fixed 24 by 24 size keeps the row the same height whichever image shows.
        /// </summary>
        readonly Image _box = new Image { WidthRequest = 24, HeightRequest = 24, VerticalOptions = LayoutOptions.Center };
        readonly Label _label = new Label { FontSize = 14, VerticalOptions = LayoutOptions.Center, HorizontalOptions = LayoutOptions.FillAndExpand };

        /// <summary>
        /// Raised after IsChecked changes, whether by a tap or by a binding.
        /// </summary>
        public event EventHandler CheckedChanged;

        public bool IsChecked
        {
            get { return (bool)GetValue(IsCheckedProperty); }
            set { SetValue(IsCheckedProperty, value); }
        }

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        public double FontSize
        {
            get { return (double)GetValue(FontSizeProperty); }
            set { SetValue(FontSizeProperty, value); }
        }

        public ImageSource CheckedImageSource
        {
            get { return (ImageSource)GetValue(CheckedImageSourceProperty); }
            set { SetValue(CheckedImageSourceProperty, value); }
        }

        public ImageSource BackgroundImageSource
        {
            get { return (ImageSource)GetValue(BackgroundImageSourceProperty); }
            set { SetValue(BackgroundImageSourceProperty, value); }
        }

        public CheckBoxComponent()
        {
            Content = new StackLayout { Orientation = StackOrientation.Horizontal, Children = { _box, _label } };
            // A disabled box ignores taps, so a bound IsEnabled of false freezes the choice.
            GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(() => { if (IsEnabled) IsChecked = !IsChecked; }) });
        }

        /// <summary>
        /// Until a source is set the box is empty, because both image properties start as null.
        /// </summary>
        void showImage()
        {
            _box.Source = IsChecked ? CheckedImageSource : BackgroundImageSource;
        }
    }
}
