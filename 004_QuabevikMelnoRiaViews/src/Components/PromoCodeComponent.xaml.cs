/*
 * Promo-code entry view bound to a view model from the DependencyService. Its HasApplyButton
 * bindable flag controls the apply button's visibility through a change callback, so setting the
 * flag from XAML or a binding shows or hides that button.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;

namespace Quabevik.MelnoRia.Views.Components
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PromoCodeComponent : ContentView, IPromoCodeComponent
    {
        /// <summary>
        /// The callback fires only when the value actually changes. With the default of true, the
        /// button keeps whatever visibility the XAML gives it until the flag is set to false.
        /// </summary>
        private static readonly BindableProperty HasApplyButtonProperty = BindableProperty.Create(
            propertyName: "HasApplyButton",
            returnType: typeof(bool), declaringType: typeof(PromoCodeComponent), defaultValue: true,
            defaultBindingMode: BindingMode.TwoWay,
            propertyChanged: (bindable, oldValue, newValue) =>
            {
                ((PromoCodeComponent)bindable).SetButtonVisibility((bool)newValue);
            });
        public bool HasApplyButton
        {
            get { return (bool)GetValue(HasApplyButtonProperty); }
            set { SetValue(HasApplyButtonProperty, value); }
        }

        public PromoCodeComponent()
        {
            InitializeComponent();
            // NewInstance gives every component its own promo-code view model.
            BindingContext = DependencyService.Get<IPromoCodeViewModel>(DependencyFetchTarget.NewInstance);
        }

        void SetButtonVisibility(object newValue)
        {
            // A non-bool argument is ignored and leaves the button as it was.
            if (newValue is bool)
            {
                applyButton.IsVisible = Convert.ToBoolean(newValue);
            }
        }
    }
}
