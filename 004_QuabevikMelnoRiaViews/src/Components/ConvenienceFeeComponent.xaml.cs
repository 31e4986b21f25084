/*
 * Shows a localized convenience fee message for the amount bound to FeeCost. Each change of
 * FeeCost converts the string to a decimal and formats it, together with twice that amount and the
 * currency code of the currently selected destination station, into ConvenienceFeeLabel.
 */
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Resources;
using Quabevik.MelnoRia.Services.Helpers;
using System;
using System.CodeDom.Compiler;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Quabevik.MelnoRia.Views.Components
{
    public partial class ConvenienceFeeComponent : ContentView, Interfaces.Components.IGoConvenienceFeeComponent
    {
        public ConvenienceFeeComponent()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs on every FeeCost change. The format string gets the fee as {0}, double the fee as
        /// {1} and the currency as {2}, so "12.50" gives 12.50 and 25.00. A failure from parsing,
        /// resources or an empty booking is sent to GoAppCenter and leaves the label text
        /// unchanged.
        /// </summary>
        public static BindableProperty FeeCostProperty = BindableProperty.Create(propertyName: nameof(FeeCost), returnType: typeof(string), declaringType: typeof(ConvenienceFeeComponent), defaultBindingMode: BindingMode.OneWay, propertyChanged: (bindable, oldValue, newValue) =>
        {
            try
            {
                var _res = DependencyService.Get<IResources>();
                var _component = bindable as ConvenienceFeeComponent;

                decimal _feeValue = Convert.ToDecimal(newValue);

                _component.ConvenienceFeeLabel.Text = string.Format(_res.GetString("GoConvenienceFeeText"), _feeValue, _feeValue * 2, BookingManager.Instance.Booking.SelectedDestinationStation.CurrencyCode);
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        });

        public string FeeCost
        {
            get { return (string)GetValue(FeeCostProperty); }
            set { SetValue(FeeCostProperty, value); }
        }
    }
}
