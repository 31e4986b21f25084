/*
 * Prism BindableBase base class holding an event aggregator field, a navigation service field and
 * a static NavigationService property shared by every instance.
 */
using Prism.Events;
using Prism.Mvvm;
using Prism.Navigation;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels
{
    public class NavigableViewModel : BindableBase
    {
        private IEventAggregator eventAggregator;
        private INavigationService navigationService;
        public static INavigationService NavigationService { get; set; }

        public NavigableViewModel()
        {
        }
    }
}
