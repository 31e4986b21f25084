/*
 * A Button subclass that adds a bindable InternalPadding thickness, read and written through
 * GetValue and SetValue.
 */
using System.Runtime.ExceptionServices;
using Xamarin.Forms;
namespace Quabevik.MelnoRia.Views
{
    public class EnhancedButton : Button
    {
        /// <summary>
        /// The default, Thickness(5), sets 5 units on all four sides, left, top, right and bottom.
        /// </summary>
        public static readonly BindableProperty InternalPaddingProperty =
            BindableProperty.Create(
                propertyName: nameof(InternalPadding),
                returnType: typeof(Thickness),
                declaringType: typeof(EnhancedButton),
                defaultValue: new Thickness(5));

        public Thickness InternalPadding
        {
            get => (Thickness)GetValue(InternalPaddingProperty);

            set => SetValue(InternalPaddingProperty, value);
        }
		
    }
}
