using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Quabevik.MelnoRia.Views
{
    /// <summary>
    /// Details of one booked trip, with check-in and manage actions for each direction.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TripsDetails : BaseContentPage, ITripsDetails
    {
        ITripsDetailsViewModel _vm;

        public TripsDetails() : base(false)
        {
            InitializeComponent();
            _vm = DependencyService.Get<ITripsDetailsViewModel>(DependencyFetchTarget.NewInstance);
            _vm.View = this;
            this.BindingContext = _vm;
        }
    }
}
