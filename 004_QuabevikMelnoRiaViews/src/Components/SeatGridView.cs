using System.Collections.Generic;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.Views.Components
{
    /// <summary>
    /// The seat grid of one compartment. When its seats arrive, the compartment view model in the
    /// binding context gets this grid as its View and lays the seats out.
    /// </summary>
    public class SeatGridView : Grid, ISeatGridView
    {
        public static readonly BindableProperty ItemSourceProperty = BindableProperty.Create(nameof(ItemSource), typeof(List<ISeatViewModel>), typeof(SeatGridView), null,
            propertyChanged: (bindable, oldValue, newValue) => ((SeatGridView)bindable).build());

        public List<ISeatViewModel> ItemSource
        {
            get { return (List<ISeatViewModel>)GetValue(ItemSourceProperty); }
            set { SetValue(ItemSourceProperty, value); }
        }

        public int Rows { get; set; }

        public int Columns { get; set; }

        public void SetItemSourceBinding(string v)
        {
            this.SetBinding(ItemSourceProperty, v);
        }

        void build()
        {
            if (BindingContext is ICompartmentViewModel compartment)
            {
                compartment.View = this;
                compartment.BuildIt();
            }
        }
    }
}
