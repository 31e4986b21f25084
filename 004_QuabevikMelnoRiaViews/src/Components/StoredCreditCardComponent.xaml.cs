using System;
using MelnoRia.Services.DllCode.ViewAbstractions.Behaviours;
using MelnoRia.Services.DllCode.ViewAbstractions.Components;
using Xamarin.Forms.Xaml;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.Views.Components
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class StoredCreditCardComponent : ContentView
    {
        public StoredCreditCardComponent()
        {
            InitializeComponent();

            // BindingContextChanged is set as when IsEditable property is used in markup, 
            // other properties such as CreditCardNumberBehavior are not set yet and hence
            // we observe for context change and extract all underlying properties like
            // CreditCardNumberBehavior.
            BindingContextChanged += CreditCardComponent_BindingContextChanged;
        }

        private void CreditCardComponent_BindingContextChanged(object sender, EventArgs e)
        {
            // Behaviors do not inherit the view's BindingContext, so the Unfocused command binding
            // resolves only after the context is copied here, on every context change.
            CreditCardNumberBehavior.BindingContext = BindingContext;
        }

        public bool IsEditable
        {
            get => (bool) GetValue(IsEditableProperty);
            set => SetValue(IsEditableProperty, value);
        }

        /// <summary>
        /// Defaults to true, and TwoWay lets changes flow back to a bound source.
        /// </summary>
        public static readonly BindableProperty IsEditableProperty =
            BindableProperty.Create("IsEditable", typeof(bool), typeof(StoredCreditCardComponent), true, BindingMode.TwoWay, propertyChanged: OnStateChanged);

        /// <summary>
        /// Runs only when the value actually changes, so keeping the default true never triggers
        /// it.
        /// </summary>
        private static void OnStateChanged(BindableObject bindable, object oldValue, object newValue)
        {
            StoredCreditCardComponent creditCardComponent = (StoredCreditCardComponent) bindable;

            creditCardComponent.CreditCardEntry.IsEnabled = (bool) newValue;
            creditCardComponent.CameraIcon.GestureRecognizers.Clear();
        }
    }
}
