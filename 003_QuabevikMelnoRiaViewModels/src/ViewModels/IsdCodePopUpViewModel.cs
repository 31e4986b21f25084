/*
 * Backs the dialing-code popup. The code list comes from the resource manager's cache, or from the
 * resource service when the cache is empty, and each assignment of the list rebuilds the groups
 * the popup shows. A tapped code is broadcast through MessagingCenter to the page that opened the
 * popup, and CloseCommand pops the popup from the detail navigation.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Interfaces;
using Quabevik.MelnoRia.Services.Models;
using Quabevik.MelnoRia.Services.Services;
using Quabevik.MelnoRia.Views.Interfaces.ViewModels;
using Quabevik.MelnoRia.Views.Pages;
using Quabevik.MelnoRia.Views.Interfaces.Views;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    /// <summary>
    /// Dialing-code popup: the codes grouped by the first letter of the country name. A tapped code
    /// goes out as "EmergencyNumberISDCODE" when the emergency number opened the popup, else as
    /// "IsdSelectedItemSend".
    /// </summary>
    public class IsdCodePopUpViewModel : BaseViewModel, IIsdCodePopUpPageViewModel
    {
        private List<ISDCode> _isdCodesList = new List<ISDCode>();
        private ObservableCollection<Grouping<string, ISDCode>> _isdCodesGrouped = new ObservableCollection<Grouping<string, ISDCode>>();
        private string _countryText;
        private string _codeText;
        private ImageSource _countryFlagImage;

        public IsdCodePopUpViewModel() : base(false, false)
        {
            CloseCommand = new Command(async () => await closePopup());
            // A null cache is replaced by an empty list, so the setter always has something to
            // group.
            IsdCodesList = GoResourceManager.GoInstance.ISDCodes ?? new List<ISDCode>();
            // The load is fire-and-forget: the constructor returns with empty groups, and the list
            // is filled when the service answers.
            if (!IsdCodesList.Any())
                loadIsdCodes();
        }

        public IsdCodePopUpPage View { get; set; }

        public ICommand CloseCommand { get; set; }

        public List<ISDCode> IsdCodesList
        {
            get => _isdCodesList;
            set
            {
                SetObservableProperty(ref _isdCodesList, value);
                // Codes are sorted by name and then grouped by NameSort. GroupBy keeps the order
                // in which keys first appear, so the groups follow the sorted names and each
                // group's codes stay sorted by name.
                IsdCodesGrouped = new ObservableCollection<Grouping<string, ISDCode>>(
                    (value ?? new List<ISDCode>()).OrderBy(isdCode => isdCode.name).GroupBy(isdCode => isdCode.NameSort).Select(group => new Grouping<string, ISDCode>(group.Key, group)));
            }
        }

        public ObservableCollection<Grouping<string, ISDCode>> IsdCodesGrouped
        {
            get => _isdCodesGrouped;
            set => SetObservableProperty(ref _isdCodesGrouped, value);
        }

        public string CountryText
        {
            get => _countryText;
            set => SetObservableProperty(ref _countryText, value);
        }

        public string CodeText
        {
            get => _codeText;
            set => SetObservableProperty(ref _codeText, value);
        }

        public ImageSource CountryFlagImage
        {
            get => _countryFlagImage;
            set => SetObservableProperty(ref _countryFlagImage, value);
        }

        /// <summary>
        /// These are plain auto-properties without change notification, unlike the properties
        /// above.
        /// </summary>
        public string ISDCodeHeader { get; set; }
        public string CountryTextData { get; set; }
        public string CodeTextData { get; set; }
        public ImageSource CountryFlagImageData { get; set; }

        public Task ItemTapped(ItemTappedEventArgs e)
        {
            // Taps on anything other than an ISDCode are ignored.
            if (e?.Item is ISDCode isdCode)
            {
                var message = GoResourceManager.GoInstance.EmergencyISDCodeClicked ? "EmergencyNumberISDCODE" : "IsdSelectedItemSend";
                // The sender type is IsdCodePopUpViewModel and the argument is an ISDCode, so
                // subscribers must use those same types to receive the message.
                MessagingCenter.Send(this, message, isdCode);
            }
            return Task.CompletedTask;
        }

        private async void loadIsdCodes()
        {
            try
            {
                var result = await DependencyService.Get<IGoResourceService>().GetISDCode();
                // A failed call or an empty response leaves the current list in place. Exceptions
                // are reported rather than thrown, because an async void method has no caller to
                // catch them.
                if (result?.DidSucceed == true && result.ResponseObject != null)
                    IsdCodesList = result.ResponseObject;
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        }

        private async Task closePopup()
        {
            try
            {
                // Assumes the main page is a MasterDetailPage; otherwise the cast fails and the
                // exception is reported.
                await ((MasterDetailPage)Application.Current.MainPage).Detail.Navigation.PopPopupAsync();
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        }
    }
}
