/*
 * Provides the insurance information page's title and a back command that returns to the previous
 * page on the app's detail navigation stack.
 */
using System;
using System.Windows.Input;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions;
using Quabevik.MelnoRia.Services.Helpers;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    /// <summary>
    /// Insurance info page view model
    /// </summary>
    public class InsuranceInfoViewModel : BaseViewModel
    {
        #region Members
        private ICommand _navigateBackCommand;
        #endregion
        #region Constructor
        public InsuranceInfoViewModel()
            : base(false)
        {
            Title = AppResources.InsuranceText;
            GoBack = new Command(() => { navigateBackToPreviousPage(); });
        }
        #endregion
        #region PrivateMethods
        /// <summary>
        /// Requires MainPage to be a MasterDetailPage. The pop is not awaited, so only exceptions
        /// thrown before it starts, such as a failed cast, reach the catch.
        /// </summary>
        private void navigateBackToPreviousPage()
        {
            try
            {
                ((MasterDetailPage)Application.Current.MainPage).Detail.Navigation.PopAsync();
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        }
        #endregion
        #region PublicProperties
        public ICommand GoBack
        {
            get => _navigateBackCommand;
            set => SetObservableProperty(ref _navigateBackCommand, value);
        }
        #endregion
    }
}
