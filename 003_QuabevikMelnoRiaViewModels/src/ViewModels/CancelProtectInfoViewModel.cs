/*
 * Backs the cancellation-protect information screen. The constructor sets the title and wires two
 * actions. NavigateToContactProtectDetails opens a given URL with the Xamarin.Essentials Launcher.
 * GoBack pops the current page off the detail navigation stack of the app's MasterDetailPage.
 */
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Interfaces;
using System;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    public class CancelProtectInfoViewModel : BaseViewModel
    {
        public Action<string> NavigateToContactProtectDetails { get; set; }
        private ICommand _navigateBackCommand;
        public ICommand GoBack
        {
            get => _navigateBackCommand;
            set => SetObservableProperty(ref _navigateBackCommand,  value);
        }
        public CancelProtectInfoViewModel() : base(false)
        {
            Title = "Cancellation Protect";
            NavigateToContactProtectDetails = (url) =>
            {
                navigateToContactProtectdetails(url);
            };
            GoBack = new Command(() =>
            {
                navigateBackToPreviousPage();
            });
        }
        /// <summary>
        /// Because this is async void, callers of NavigateToContactProtectDetails get control back
        /// before the launch finishes and cannot await it.
        /// </summary>
        async void navigateToContactProtectdetails(string url)
        {
            await Launcher.OpenAsync(url);
        }

        void navigateBackToPreviousPage()
        {
            // The cast requires MainPage to be a MasterDetailPage; a failed cast is reported to
            // GoAppCenter instead of propagating. PopAsync is not awaited, so only exceptions
            // thrown before it returns reach this catch.
            try
            {
                ((MasterDetailPage)Xamarin.Forms.Application.Current.MainPage).Detail.Navigation.PopAsync();
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        }
    }
}
