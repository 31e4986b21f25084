/*
 * A BoxView that carries four extra bindable settings: border radius, border color, border
 * thickness and shadow. It also exposes some of its size, layout and color members through
 * ICustomBoxView by explicit implementations that forward to the BoxView base. The class only
 * stores these values and does no drawing of its own.
 */
using Quabevik.MelnoRia.Views.Interfaces.Views;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.Views.Components
{
    public class CustomBoxView: BoxView, ICustomBoxView
    {
        /// <summary>
        /// The defaults are radius 0, a transparent border, thickness 0 and no shadow. None of the
        /// four properties has validation or change callbacks, so any value, including a negative
        /// one, is stored as given.
        /// </summary>
        public static readonly BindableProperty BorderRadiusProperty = BindableProperty.Create(nameof(BorderRadius), typeof(double), typeof(CustomBoxView), 0.0, BindingMode.OneWay, null, null);
        public static readonly BindableProperty BorderColorProperty = BindableProperty.Create(nameof(BorderColor), typeof(Color), typeof(CustomBoxView), Color.Transparent, BindingMode.OneWay, null, null);
        public static readonly BindableProperty BorderThicknessProperty = BindableProperty.Create(nameof(BorderThickness), typeof(double), typeof(CustomBoxView), 0.0, BindingMode.OneWay, null, null);
        public static readonly BindableProperty HasShadowProperty = BindableProperty.Create(nameof(HasShadow), typeof(bool), typeof(CustomBoxView), false, BindingMode.OneWay, null, null);

        public CustomBoxView()
        {
        }
        /// <summary>
        /// Reads and writes go straight to BoxView.MinimumHeightRequest, so the interface and the
        /// view share one value.
        /// </summary>
        double ICustomBoxView.MinimumHeightRequest
        {
            get
            {
                return base.MinimumHeightRequest;
            }
            set
            {
                base.MinimumHeightRequest = value;
            }
        }

        double ICustomBoxView.HeightRequest 
        {
            set
            {
                base.HeightRequest = value;
            }
            get
            {
                return base.HeightRequest;
            }
        }

        LayoutOptions ICustomBoxView.HorizontalOptions
        {
            set
            {
                base.HorizontalOptions = value;
            }
            get
            {
                return base.HorizontalOptions;
            }
        }


         /// <summary>
         /// Through the interface the color can only be set. Reading it needs the BoxView property
         /// itself.
         /// </summary>
         Color ICustomBoxView.BackgroundColor
        {
            set
            {
                base.BackgroundColor = value;
            }
        }


        /// <summary>
        /// The CLR wrappers below only get and set the matching bindable properties, so bindings
        /// and direct assignments stay in step.
        /// </summary>
        public double BorderRadius
        {
            set { SetValue(BorderRadiusProperty, value); }
            get { return (double)GetValue(BorderRadiusProperty); }
        }

        public Color BorderColor
        {
            set { SetValue(BorderColorProperty, value); }
            get { return (Color)GetValue(BorderColorProperty); }
        }

        public double BorderThickness
        {
            set { SetValue(BorderThicknessProperty, value); }
            get { return (double)GetValue(BorderThicknessProperty); }
        }

        public bool HasShadow
        {
            set { SetValue(HasShadowProperty, value); }
            get { return (bool)GetValue(HasShadowProperty); }
        }
    }
}
