using System;
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Components
{
    /// <summary>
    /// Date picker whose value may be empty: NullableDate is null until a date is picked, and
    /// setting it to null clears the choice.
    /// </summary>
    public class NullableDatePicker : DatePicker
    {
        public static readonly BindableProperty NullableDateProperty =
            BindableProperty.Create(nameof(NullableDate), typeof(DateTime?), typeof(NullableDatePicker), null, BindingMode.TwoWay,
                propertyChanged: (bindable, oldValue, newValue) =>
                {
                    if (newValue is DateTime date)
                    {
                        ((NullableDatePicker)bindable).Date = date;
                    }
                });

        public NullableDatePicker()
        {
            DateSelected += (sender, e) => NullableDate = e.NewDate;
        }

        public virtual DateTime? NullableDate
        {
            get { return (DateTime?)GetValue(NullableDateProperty); }
            set { SetValue(NullableDateProperty, value); }
        }
    }
}
