/*
 * Shows flight availability in a carousel whose items are DayView instances. It is driven by a new
 * availability view model set up for a given direction. The constructors inflate the XAML and set
 * the carousel template. Init creates and binds the view model and lets it add a sort toolbar item
 * and sort options. OnAppearing then hands the view model the page's Navigation.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using MelnoRia.Services.DllCode.ViewAbstractions.Components;
using Quabevik.MelnoRia.Views.Components;
using Quabevik.MelnoRia.Services.Helpers;

namespace Quabevik.MelnoRia.Views.Pages
{
    public partial class GoAvailabilityPage : BaseContentPage, IAvailabilityPage
    {
        private int _direction;
        private IAvailabilityViewModel _vm;

        public GoAvailabilityPage() : base(false)
        {
            InitializeComponent();

            CreatePagesCarousel();
        }

        public GoAvailabilityPage(int direction) : base(false)
        {
            InitializeComponent();

            CreatePagesCarousel();

            Init(direction);
        }

        public ICarouselLayout CreatePagesCarousel()
        {
            carouselLayout.ItemTemplate = new DataTemplate(typeof(DayView));
            return null;
        }

        public IPagerIndicatorTabs CreateTabs()
        {
            return null;
        }

        /// <summary>
        /// Init must run before the page appears, because OnAppearing uses _vm and only Init
        /// assigns it.
        /// </summary>
        public void Init(int direction)
        {
            _direction = direction;
            _vm = DependencyService.Get<IAvailabilityViewModel>(DependencyFetchTarget.NewInstance);
            // The view model receives the direction before it gets the page or becomes the binding
            // context.
            _vm.Init(direction);
            _vm.View = this;
            BindingContext = _vm;

            _vm.CreateSortToolbarItem(ToolbarItems);
            _vm.InitSortOptions(this);
        }
        public void SubscribeToNavigationEvents()
        {
        }


        protected override void OnAppearing()
        {
            base.OnAppearing();

            _vm.PageAppearing(Navigation);
        }
    }
}
