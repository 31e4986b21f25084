/*
 * Backs a web-browser screen. It exposes a URL and a title to bind to, plus two commands that the
 * view fires around page loads so that IsNavigating can drive a busy indicator. NavigatingCommand
 * sets the flag and NavigatedCommand clears it, so the flag is true only between the two calls.
 */
using Quabevik.MelnoRia.ViewModels.Models;
using System.Windows.Input;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Models.Booking;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Resources;
using Quabevik.MelnoRia.ViewModels.Managers;
using Quabevik.MelnoRia.Views.Interfaces.Views;
using Prism.Navigation;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    public class BrowserViewModel : BaseViewModel, IBrowserViewModel
    {
        private bool _isNavigating;
        /// <summary>
        /// Raised through SetObservableProperty so that bound views see changes. It holds the bool
        /// default of false until NavigatingCommand first runs.
        /// </summary>
        public bool IsNavigating
        {
            get => _isNavigating;
            set => SetObservableProperty(ref _isNavigating, value);
        }

        private string _url;
        public string Url
        {
            get => _url;
            set => SetObservableProperty(ref _url, value);
        }

		/// <summary>
		/// Both commands are built from parameterless actions, so any command parameter from the
		/// view is ignored and only IsNavigating changes.
		/// </summary>
		public ICommand NavigatedCommand { get; set; }
		public ICommand NavigatingCommand { get; set; }

		public BrowserViewModel() : base(false)
        {
            NavigatedCommand = new Command(onNavigated);
            NavigatingCommand = new Command(onNavigating);
        }

        /// <summary>
        /// Title defaults to empty. Url is assigned after the parameterless constructor has already
        /// created both commands.
        /// </summary>
        public BrowserViewModel(string url, string title = "")
            : this()
        {
            Title = title;
            Url = url;
        }

        ~BrowserViewModel()
        {
            IsNavigating = false;
        }

        private void onNavigated()
        {
            IsNavigating = false;
        }

        private void onNavigating()
        {
            IsNavigating = true;
        }
    }
}
