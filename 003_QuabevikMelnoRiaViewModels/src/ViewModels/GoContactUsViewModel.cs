/*
 * Supplies the contact-us screen with fixed contact strings and with a list of customer care
 * numbers fetched once, when the view model is built. The constructor starts GetNumbers. That
 * method resolves IGoResourceService through DependencyService and awaits the numbers. It stores
 * them in lstCustomerCareList and in the bound CustomerCareDtailsToBind collection, then sets
 * ListHeight from how many there are. IsBusy is true while the fetch runs and is set back to false
 * on success, on a null response and on an exception. The other properties return field values and
 * raise change notifications when set.
 */
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Interfaces;
using Quabevik.MelnoRia.Services.Models;
using Plugin.Toasts;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    public class GoContactUsViewModel : ContactUsViewModel
    {
        private IGoResourceService? _goservice;

        private string _twitterUrl = "https://twitter.com/exampleairline";
        private string _facebookUrl = "https://www.facebook.com/exampleairline";
        private string _emailUsUrl = "mailto:feedback@airline.example";
        private string _customerCareNumber = "18000-000-000";
        private string _teleCheckInNumber = "00-00-0000 0000";
        private string _melnoRiaWebsite = "https://www.airline.example";
        private string _address = "1st Floor, Example House, Sample Road, Example City 000 000.";

        /// <summary>
        /// Backing field for lstCustomerCareList; it stays null until a fetch returns a response.
        /// </summary>
        private List<CustomerNumber> _ContactListField;

        private ObservableCollection<CustomerNumber> _contactnumberList = new ObservableCollection<CustomerNumber>();
        /// <summary>
        /// Starts at 50, the height used for one number, so the list has this height before the
        /// fetch completes or when it fails.
        /// </summary>
        private int _listheight = 50;

        /// <summary>
        /// Backing store for CustomerCareDtailsToBind, though public itself; assigning it directly
        /// raises no change notification, while the CustomerCareDtailsToBind setter does.
        /// </summary>
        public ObservableCollection<CustomerNumber> _ObjCustomerCareListobsvlCollection { get; set; } = new ObservableCollection<CustomerNumber>();

        public GoContactUsViewModel()
        {
            // Not awaited: the constructor returns while the fetch is still running, and the
            // results reach the view later through property change notifications.
            GetNumbers();
        }

        /// <summary>
        /// Being async void, this method gives its caller nothing to await or catch, so failures
        /// after the await are handled by the catch block below.
        /// </summary>
        private async void GetNumbers()
        {
           
            IsBusy = true;
            try
            {
                _goservice = DependencyService.Get<IGoResourceService>();
                var response = await _goservice.GetCustomerCareNumbers();
                if (response != null)
                {
                    // The bound collection is built from the list just stored, so both properties
                    // hold the same numbers, and each setter raises its own notification.
                    lstCustomerCareList = response.data.customerNumbers;
                    CustomerCareDtailsToBind = new ObservableCollection<CustomerNumber>(lstCustomerCareList);

                    // Height steps with the count: 1 gives 50, 2 gives 60 and 3 gives 90. Any
                    // other count, including 0 or 5, gives 120.
                    if (CustomerCareDtailsToBind.Count == 1)
                    {
                        ListHeight = 50;
                    }
                    else if (CustomerCareDtailsToBind.Count == 2)
                    {
                        ListHeight = 60;
                    }
                    else if (CustomerCareDtailsToBind.Count == 3)
                    {
                        ListHeight = 90;
                    }
                    else
                    {
                        ListHeight = 120;
                    }

                    IsBusy = false;
                }
                else
                {
                    // Only a null response shows the user a toast; an exception is reported
                    // through GoAppCenter with no toast.
                    ToastManager.Instance.ShowToast(new Toast
                    {
                        Type = ToastNotificationType.Info,
                        Title = GoHelper.GetResourceString("Error"),
                        Description = "There is some problem to get customer care numbers, please try again later",
                    });
                    IsBusy = false;
                }
            }
            catch (Exception e)
            {
                GoAppCenter.Instance.SendException(e);
                IsBusy = false;
            }
        }

        /// <summary>
        /// Bound to the view; setting it replaces the whole collection and raises the change
        /// notification under this property's name.
        /// </summary>
        public ObservableCollection<CustomerNumber> CustomerCareDtailsToBind
        {
            get
            {
                return _ObjCustomerCareListobsvlCollection;
            }
            set
            {
                _ObjCustomerCareListobsvlCollection = value;
                OnPropertyChanged("CustomerCareDtailsToBind");
            }
        }

        public List<CustomerNumber>? lstCustomerCareList
        {
            get { return _ContactListField; }
            set
            {
                _ContactListField = value;
                OnPropertyChanged("lstCustomerCareList");
            }
        }

        /// <summary>
        /// Height for the numbers list, chosen in GetNumbers from the count; SetObservableProperty
        /// raises the change notification.
        /// </summary>
        public int ListHeight
        {
            get
            {
                return _listheight;
            }
            set
            {
                SetObservableProperty(ref _listheight, value);
            }
        }

        /// <summary>
        /// Each overridden contact property returns the fixed string assigned above until a caller
        /// sets a new value.
        /// </summary>
        public override string Address
        {
            get
            {
                return _address;
            }
            set
            {
                SetObservableProperty(ref _address, value);
            }
        }

        public override string FacebookUrl
        {
            get
            {
                return _facebookUrl;
            }
            set
            {
                SetObservableProperty(ref _facebookUrl, value);
            }
        }

        public override string WebSite
        {
            get
            {
                return _melnoRiaWebsite;
            }
            set
            {
                SetObservableProperty(ref _melnoRiaWebsite, value);
            }
        }

        public override string TwitterURL
        {
            get
            {
                return _twitterUrl;
            }
            set
            {
                SetObservableProperty(ref _twitterUrl, value);
            }
        }

        public override string EmailUsURL
        {
            get
            {
                return _emailUsUrl;
            }
            set
            {
                SetObservableProperty(ref _emailUsUrl, value);
            }
        }

        public string CustomerCareNumber
        {
            get
            {
                return _customerCareNumber;
            }
            set
            {
                SetObservableProperty(ref _customerCareNumber, value);
            }
        }

        public string TeleCheckInNumber
        {
            get
            {
                return _teleCheckInNumber;
            }
            set
            {
                SetObservableProperty(ref _teleCheckInNumber, value);
            }
        }
    }
}
