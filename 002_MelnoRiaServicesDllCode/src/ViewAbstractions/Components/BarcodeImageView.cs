/*
 * An Image subclass with a bindable BarcodeColor property that defaults to black and can be set
 * from XAML, styles or bindings.
 */
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Components
{
    public class BarcodeImageView : Image
    {
        /// <summary>
        /// Registered as "BarcodeColor", so the property wrapper below must use this same field.
        /// </summary>
        public static readonly BindableProperty BarcodeColorProperty =
            BindableProperty.Create("BarcodeColor", typeof(Color), typeof(BarcodeImageView), Color.Black);

        public virtual Color BarcodeColor
        {
            get { return (Color)GetValue(BarcodeColorProperty); }
            set { SetValue(BarcodeColorProperty, value); }
        }
    }
}
