/*
 * Loads the signed-in user's seat preferences into a bindable list for a page. Init shows a
 * loading dialog and awaits GetSeatPreference, which resolves the resource service and fetches by
 * the profile's person key. Init then either publishes a copied list through seatPreference or,
 * when the list is empty, shows an info toast, and finally hides the dialog.
 */
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using Quabevik.MelnoRia.Services.Interfaces;
using Quabevik.MelnoRia.Services.Models;
using Quabevik.MelnoRia.Views;
using Plugin.Toasts;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

using Newtonsoft.Json;
using Quabevik.MelnoRia.Services.Helpers;

namespace Quabevik.MelnoRia.ViewModels
{
    public class GetSeatPreferenceViewModel : BaseViewModel, ISeatPreferenceViewModel
    {

        IGoResourceService _goResourceService;
        private List<UserSeatPreference> _seats;

        public List<UserSeatPreference> seatPreference
        {
            get { return _seats; }
            set { SetObservableProperty(ref _seats, value); }
        }

        public ICommand TripSelected { private set; get; }

        public virtual ISeatPreferencePage View { set; get; }
        public GetSeatPreferenceViewModel() : base(false, false)
        {
            TripSelected = new Command<UserSeatPreference>(Navigate);
        }
        public async override void Init()
        {
            UserDialogsManager.Instance.ShowLoadingDialog("Loading");
            // A failed fetch comes back with DidSucceed false and a null ResponseObject, so both
            // branches are skipped and only the dialog is hidden.
            var i = await GetSeatPreference();
            if (i.DidSucceed)
            {
                var objSeatPref = i.ResponseObject;
                if (objSeatPref.Count>0)
                {
                    // The JSON round trip builds a new list of new UserSeatPreference objects, so
                    // the bound list shares no references with the service result.
                    var seat = JsonConvert.SerializeObject(objSeatPref);
                    seatPreference = JsonConvert.DeserializeObject<List<UserSeatPreference>>(seat);
                   
                }
                else
                {
                    ToastManager.Instance.ShowToast(new Toast { Title = "Warning", Description = "No Data Found", Type = ToastNotificationType.Info });
                }
            }
            UserDialogsManager.Instance.HideLoadingDialog();
        }

        public async virtual Task<Result<List<UserSeatPreference>>> GetSeatPreference()
        {
            // The service is resolved again on every call and stored in the field.
            _goResourceService = DependencyService.Get<IGoResourceService>();
            var resultObject = await _goResourceService.GetSeatPreferences(UserManager.Instance.Profile.Person.Key);
            if (resultObject.DidSucceed)
            {
                return resultObject;
            }
            else
            {
                // Any failed result is replaced by a bare failure with a null payload, so callers
                // learn only that DidSucceed is false.
                return new Result<List<UserSeatPreference>>() { DidSucceed = false, ResponseObject = null };
            }
        }

        public void Navigate(UserSeatPreference goSeats)
        {
        }
    }
}
