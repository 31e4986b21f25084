/*
 * Heading row of an image, a text and an optional second image. Each part is set through a
 * bindable property whose change handler pushes the value straight onto the inner Image or Label.
 * Align moves the whole row by changing the content's HorizontalOptions. No tap handling is
 * attached here, so callers add any gesture themselves.
 */
using Xamarin.Forms;

namespace Quabevik.MelnoRia.Views.Components
{
    /// <summary>
    /// A heading made of an image and a text side by side, with an optional second image after the text;
    /// Align puts the row at the left or the right.
    /// </summary>
    public class ImageTextButton : ContentView
    {
        /// <summary>
        /// Left maps to LayoutOptions.Start and Right to LayoutOptions.End.
        /// </summary>
        public enum Alignment { Left, Right }

        public static readonly BindableProperty ImageProperty = BindableProperty.Create(nameof(Image), typeof(ImageSource), typeof(ImageTextButton), null,
            propertyChanged: (bindable, oldValue, newValue) => ((ImageTextButton)bindable)._image.Source = (ImageSource)newValue);

        public static readonly BindableProperty Image2Property = BindableProperty.Create(nameof(Image2), typeof(ImageSource), typeof(ImageTextButton), null,
            propertyChanged: (bindable, oldValue, newValue) => ((ImageTextButton)bindable)._image2.Source = (ImageSource)newValue);

        /// <summary>
        /// The default value never runs this handler, so until Align is set explicitly the row
        /// keeps the stack's own HorizontalOptions, not Start.
        /// </summary>
        public static readonly BindableProperty AlignProperty = BindableProperty.Create(nameof(Align), typeof(Alignment), typeof(ImageTextButton), Alignment.Left,
            propertyChanged: (bindable, oldValue, newValue) => ((ImageTextButton)bindable).Content.HorizontalOptions = (Alignment)newValue == Alignment.Right ? LayoutOptions.End : LayoutOptions.Start);

        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(ImageTextButton), null,
            propertyChanged: (bindable, oldValue, newValue) => ((ImageTextButton)bindable)._label.Text = (string)newValue);

        /// <summary>
        /// Color.Default leaves the label's platform colour in place until a colour is set.
        /// </summary>
        public static readonly BindableProperty TextColorProperty = BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(ImageTextButton), Color.Default,
            propertyChanged: (bindable, oldValue, newValue) => ((ImageTextButton)bindable)._label.TextColor = (Color)newValue);

        readonly Image _image = new Image { HeightRequest = 24, WidthRequest = 24, VerticalOptions = LayoutOptions.Center };
        readonly Label _label = new Label { VerticalOptions = LayoutOptions.Center };
        /// <summary>
        /// No width request, so the second image's width comes from its picture at the fixed
        /// height.
        /// </summary>
        readonly Image _image2 = new Image { HeightRequest = 24, VerticalOptions = LayoutOptions.Center };

        public ImageSource Image
        {
            get { return (ImageSource)GetValue(ImageProperty); }
            set { SetValue(ImageProperty, value); }
        }

        public ImageSource Image2
        {
            get { return (ImageSource)GetValue(Image2Property); }
            set { SetValue(Image2Property, value); }
        }

        public Alignment Align
        {
            get { return (Alignment)GetValue(AlignProperty); }
            set { SetValue(AlignProperty, value); }
        }

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        public Color TextColor
        {
            get { return (Color)GetValue(TextColorProperty); }
            set { SetValue(TextColorProperty, value); }
        }

        /// <summary>
        /// Children stay in the order image, text, second image; an image with no source still
        /// stays in the row.
        /// </summary>
        public ImageTextButton()
        {
            Content = new StackLayout { Orientation = StackOrientation.Horizontal, Padding = 10, Children = { _image, _label, _image2 } };
        }
    }
}
