/*
 * Drives an offers page: Init fetches offers, publishes them through ObjOffers and starts a
 * seven-second timer that cycles ImagePosition through the list while CurrentPage stays true.
 * Selecting a list item through OfferCommand copies that offer's content into
 * OfferDetailDescripton. AddMetric records an analytics event before asking the master-detail host
 * to navigate to the search view. Errors from the service call, the timer tick and the analytics
 * call are reported to GoAppCenter rather than rethrown.
 */
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using static MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Constants;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using Quabevik.MelnoRia.Services;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Interfaces;
using Quabevik.MelnoRia.Services.Models;
using Quabevik.MelnoRia.Views;
using Plugin.Toasts;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Input;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.ViewModels
{
	public class MyOffersViewModel : BaseViewModel , IMyOffersViewModel
	{

        IGoResourceService _goResourceService;

        private List<Offersdata> _objOffers = new List<Offersdata>();
       
        private string _offerDetailDescripton;
        private int _position;
        private int _ImagePosition;
        
        /// <summary>
        /// The carousel timer reads this flag on every tick; it starts true so the rotation runs as
        /// soon as offers load.
        /// </summary>
        private bool _CurrentPage = true;

        public virtual IMyOffersPage View { set; get; }

        public List<Offersdata> ObjOffers
        {

            get => _objOffers;
            set
            {
                _objOffers = value;
                // The change notification is raised on every assignment, even when the same list
                // is assigned again.
                OnPropertyChanged("ObjOffers");
            }
        }


        public string OfferDetailDescripton
        {
            get => _offerDetailDescripton;
            set
            {
                _offerDetailDescripton = value;
                OnPropertyChanged("OfferDetailDescripton");
            }
        }

        public ICommand OfferCommand { private set; get; }


        /// <summary>
        /// Track Selected Index
        /// </summary>
        public int Position
        {
            get => _position;
            set
            {
                _position = value;
                OnPropertyChanged("Position");
            }
        }

        /// <summary>
        /// Send 
        /// </summary>
        private void SendNetCoreAnalytics()
        {
            try
            {
                // A failure to resolve or call the analytics service is caught and reported here,
                // so AddMetric still goes on to send the navigation message.
                var analytics = DependencyService.Get<Interfaces.INetCoreAnalytics>();
                analytics.BookFlight(string.Empty);
            }
            catch (Exception e)
            {
                GoAppCenter.Instance.SendException(e);
            }
        }

        /// <summary>
        /// Track Selected Index
        /// </summary>
        public int ImagePosition
        {
            get => _ImagePosition;
            set
            {
                SetObservableProperty(ref _ImagePosition, value);
            }
        }

        /// <summary>
		/// Check Curent Page
		/// </summary>
		public bool CurrentPage
        {
            get => _CurrentPage;
            set
            {
                SetObservableProperty(ref _CurrentPage, value);
            }
        }

        //Add track event to end point through
        public async void AddMetric()
        {

            SendNetCoreAnalytics();
            // The message is sent on the main thread under the MASTERDETAIL topic, and its text
            // names the view to navigate to.
            MessagingCenterWrapper.SendOnMainThread(new Message("NavigateTo_SearchView"), Topics.MASTERDETAIL);

        }

        public MyOffersViewModel() : base(false, false)
        {
            OfferCommand = new Command((param) =>
            {
                // The command parameter must be a SelectedItemChangedEventArgs whose SelectedItem
                // is an Offersdata; any other argument makes these casts throw.
                var offerObj = (Offersdata)((SelectedItemChangedEventArgs)param).SelectedItem;
                this.OfferDetailDescripton = offerObj.content;
            });
        }

        public override async void Init()
        {

            try
            {
                UserDialogsManager.Instance.ShowLoadingDialog("Loading");
               
                _goResourceService = DependencyService.Get<IGoResourceService>();
                var goResponse = await _goResourceService.GetOffers();
                // An empty offers list falls through to the toast, which shows the message
                // returned with the response.
                if (goResponse.data.offersdata.Count > 0)
                {
                    this.ObjOffers = goResponse.data.offersdata;
                    if (ObjOffers != null)
                    {
                        if (ObjOffers?.Count > 0)
                        {
                            ImagePosition = 0;
                            // Each tick advances the index and wraps to zero after the last offer:
                            // with three offers it goes 0, 1, 2, 0, one step every seven seconds.
                            Device.StartTimer(TimeSpan.FromSeconds(7), () =>
                            {
                                try
                                {
                                    if (ImagePosition >= ObjOffers.Count - 1)
                                    {
                                        ImagePosition = 0;
                                    }
                                    else
                                    {
                                        this.ImagePosition = ImagePosition + 1;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // A failed tick is reported but still returns CurrentPage, so
                                    // one error does not stop the rotation.
                                    GoAppCenter.Instance.SendException(ex);
                                }

                                // Device.StartTimer repeats while the callback returns true, so
                                // setting CurrentPage to false stops the rotation at the next
                                // tick.
                                return CurrentPage;
                            });
                        }
                    }
                }
                else {
                    ToastManager.Instance.ShowToast(new Toast { Title = "My Offers", Description = goResponse.data.message});
                   }

                // This sits inside the try; the catch below also hides the loading dialog when an
                // exception occurs before it, and reports the error.
                UserDialogsManager.Instance.HideLoadingDialog();
            }
            catch (Exception ex)
            {
                UserDialogsManager.Instance.HideLoadingDialog();
                GoAppCenter.Instance.SendException(ex);
            }

        }
    }
}
