/*
 * Shows one passenger's name, seat and price in three labels. Each string bindable property has a
 * change callback that copies the new value into its label, so the labels follow bindings without
 * needing a BindingContext of their own. Callbacks fire only when the value actually changes, so
 * the empty default leaves the XAML text in place until a different value arrives.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Quabevik.MelnoRia.Views.Components
{
    public partial class PaxSeatComponent : ContentView
    {

        public static readonly BindableProperty NameProperty = BindableProperty.Create(nameof(Name), typeof(string),
       typeof(PaxSeatComponent), "", BindingMode.OneWay, propertyChanged: (bindable, oldValue, newValue) =>
       {
           ((PaxSeatComponent)bindable).UpdateName((string)newValue);
       });

        public string Name
        {
            get { return (string)GetValue(NameProperty); }
            set { SetValue(NameProperty, value); }
        }

        public static readonly BindableProperty SeatProperty = BindableProperty.Create(nameof(Seat), typeof(string),
        typeof(PaxSeatComponent), "", BindingMode.OneWay, propertyChanged: (bindable, oldValue, newValue) =>
        {
            ((PaxSeatComponent)bindable).UpdateSeat((string)newValue);
        });

        public string Seat
        {
            get { return (string)GetValue(SeatProperty); }
            set { SetValue(SeatProperty, value); }
        }

        public static readonly BindableProperty PriceProperty = BindableProperty.Create(nameof(Price), typeof(string),
        typeof(PaxSeatComponent), "", BindingMode.OneWay, propertyChanged: (bindable, oldValue, newValue) =>
        {
            ((PaxSeatComponent)bindable).UpdatePrice((string)newValue);
        });

        public string Price
        {
            get { return (string)GetValue(PriceProperty); }
            set { SetValue(PriceProperty, value); }
        }

        public PaxSeatComponent()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Only the Name change callback calls this method. A null name simply clears the label,
        /// and the seat and price updaters behave the same way.
        /// </summary>
        private void UpdateName(string name)
        {
            NameLabel.Text = name;
        }

        private void UpdateSeat(string seat)
        {
            SeatLabel.Text = seat;
        }

        private void UpdatePrice(string price)
        {
            PriceLabel.Text = price;
        }
    }
}
