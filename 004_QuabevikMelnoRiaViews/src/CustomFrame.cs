/*
 * A Frame subclass that adds a bindable BorderRadius value stored through the bindable property
 * system.
 */
using Xamarin.Forms;

namespace Quabevik.MelnoRia.Views
{
    public class CustomFrame: Frame
    {
        /// <summary>
        /// A double, defaulting to 0.0, so a frame that never sets it reports no radius.
        /// </summary>
        public static readonly BindableProperty BorderRadiusProperty =
            BindableProperty.Create(
                propertyName: nameof(BorderRadius),
                returnType: typeof(double),
                declaringType: typeof(CustomFrame),
                defaultValue: 0.0);

        public double BorderRadius
        {
            get => (double)GetValue(BorderRadiusProperty);

            set => SetValue(BorderRadiusProperty, value);
        }
      
    }
}
