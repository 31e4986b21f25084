/*
 * Holds bindable state for an insurance offer screen: the price shown, whether the user accepted,
 * and a continue command. The constructor and all three navigation hooks are empty, so these
 * values stay at their defaults unless other code sets them.
 */
using Acr.UserDialogs;
using MelnoRia.Services.DllCode.MobileServices.ServiceContracts;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using Prism.Navigation;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels
{
    public class InsuranceViewModel : NavigableViewModel, INavigationAware
    {

        public virtual string PriceText { get; set; }
        public virtual bool IsAccepted { get; set; }

        public virtual Command ContinueCommand { get; set; }

        public InsuranceViewModel()
        {
        }
        public virtual void OnNavigatedFrom(NavigationParameters parameters)
        {
        }

        public virtual void OnNavigatedTo(NavigationParameters parameters)
        {
        }

        public virtual void OnNavigatingTo(NavigationParameters parameters)
        {
        }

    }
}
