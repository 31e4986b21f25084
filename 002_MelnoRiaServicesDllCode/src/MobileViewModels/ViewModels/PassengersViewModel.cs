/*
 * Runs the passenger-details step of a booking: it creates one passenger view model per adult,
 * child and infant, lays out one details panel for each, then checks and submits them before
 * moving to the hub. The constructor calls buildViewModels to fill PassengerViewModels from
 * BookingManager's passengers. BuildPassengerList must run after that, once View is set, because
 * it binds panels to those view models by position and counts on both methods walking the same
 * ordering taken from the "PaxTypeOrder" application resource. PassengerSubmitAsync checks every
 * view model, stores the model from ConstructPassengersModel on BookingManager, calls
 * PassengerService and, on success, sends "NavigateTo_Hub", which the handler set up by
 * SubscribeToNavigationEvents turns into a push of a new hub page. IsBusy gates the submit
 * command, so each change to it refreshes the command's CanExecute.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Interfaces.Services;
using MelnoRia.Services.DllCode.MobileServices.Models.Member;
using MelnoRia.Services.DllCode.MobileServices.ServiceContracts;
using MelnoRia.Services.DllCode.MobileViewModels.Extensions;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers;
using MelnoRia.Services.DllCode.ViewAbstractions;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using Xamarin.Forms;
using System.Windows.Input;
using NskPassenger = MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk.Passenger;
using MelnoRia.Services.DllCode.ViewAbstractions.Extensions;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels
{
    /// <summary>
    /// Implements IPassengersViewModel over BaseViewModel; one instance backs one passenger page
    /// and its panels.
    /// </summary>
    public class PassengersViewModel : BaseViewModel, IPassengersViewModel
    {
        /// <summary>
        /// True while a member session is active, set from the constructor and OnMemberChanged; a
        /// view can bind it to show the stored-details switch.
        /// </summary>
        private bool _displayStoredDetailsFeature;
        /// <summary>
        /// Ordered list of passenger view models; BuildPassengerList and ConstructPassengersModel
        /// both depend on the order buildViewModels gives it.
        /// </summary>
        private List<IPassengerViewModel> _passengerViewModels;
        private MemberProfile memberProfile;
        private IClassMapping dataMapper;
        private IErrorMessageService _errorMessageService;

        public virtual MemberProfile MemberProfile
        {
            get => memberProfile;
            set => SetObservableProperty(ref memberProfile, value);
        }

        public virtual List<IPassengerViewModel> PassengerViewModels
        {
            get => _passengerViewModels;
            set => SetObservableProperty(ref _passengerViewModels, value);
        }

        public virtual ICommand PassengerSubmitCommand { get; private set; }

        public virtual bool DisplayStoredDetailsFeature
        {
            get => _displayStoredDetailsFeature;
            set => SetObservableProperty(ref _displayStoredDetailsFeature, value);
        }

        public virtual IPassengerPage View { get; set; }

        /// <summary>
        /// Lets Appearing remove the previous page and start the bounce only on the first
        /// appearance.
        /// </summary>
        private bool firstLoad = true;

        /// <summary>
        /// The view models are built here, before any view is attached, so BuildPassengerList can
        /// later bind panels to a list that is already complete.
        /// </summary>
        public PassengersViewModel() : base(false, false)
        {
            _errorMessageService = IOCHelper.Instance.Resolve<IErrorMessageService>("");
            
            Title = AppResources.PassengersTxt;

            // canExecute reads IsBusy, and the IsBusy setter calls ChangeCanExecute, so the button
            // stays disabled while a submit is running.
            PassengerSubmitCommand = new Command(
                execute: () =>
                {
                    PassengerSubmit();
                },
                canExecute: () =>
                {
                    return !IsBusy;
                });

            // dataMapper must be resolved before buildViewModels runs, because
            // paxTypeViewModelByTypeCode maps every pax type through it.
            dataMapper = DependencyService.Get<IClassMapping>();

            buildViewModels();
            
            // A member who is already logged in gets the stored-details switch straight away;
            // otherwise it stays hidden until OnMemberChanged reports a login or registration.
            if(UserManager.Instance.IsLoggedIn)
            {
                DisplayStoredDetailsFeature = true;
                MemberProfile = UserManager.Instance.Profile;
            }
        }

        /// <summary>
        /// Only the two success events turn the feature on and reload the profile; any other event
        /// hides it but leaves the last MemberProfile in place.
        /// </summary>
        public override void OnMemberChanged(string eventType)
        {
            base.OnMemberChanged(eventType);

            if(eventType == "Register_Successful" || eventType == "Login_Successful")
            {
                DisplayStoredDetailsFeature = true;
                MemberProfile = UserManager.Instance.Profile;
            }
            else
            {
                DisplayStoredDetailsFeature = false;
            }
        }

        /// <summary>
        /// Advancing the enumerator Count - 1 times stops on the page just below this one: with a
        /// stack [A, B, C] where C is this page, Count is 3 and two MoveNext calls land on B. That
        /// page is cast to IReviewAndConfirmPage and cleaned up before removal.
        /// </summary>
        public virtual void Appearing(INavigation navigation, StackLayout storedDetailsStack)
        {
            if (firstLoad == true)
            {
                // Remove the previous page from the navigation stack
                var backPage = navigation.NavigationStack.GetEnumerator();
                for(var i=0; i<navigation.NavigationStack.Count - 1; ++i)
                {
                    backPage.MoveNext();
                }
                (backPage.Current as IReviewAndConfirmPage).OnCleanUp();
                navigation.RemovePage(backPage.Current);

                // The bounce animation is not awaited, so Appearing carries on while it runs.
                UIHelper.BounceViewComponent(storedDetailsStack).Forget();
                firstLoad = false;
            }

            ((Command)PassengerSubmitCommand).ChangeCanExecute();
        }

        /// <summary>
        /// The callback keeps the navigation passed in here and accepts the message from any
        /// PassengersViewModel sender. The subscriber is this, so UnSubscribeToNavigationEvents
        /// must be called on the same instance to remove it.
        /// </summary>
        public virtual void SubscribeToNavigationEvents(INavigation navigation)
        {
            MessagingCenter.Subscribe<PassengersViewModel>(this, "NavigateTo_Hub", (vm) =>
            {
                NavigateToHub(navigation);
            });
        }

        /// <summary>
        /// Switches BookingManager to the booking flow before pushing a new hub page. PushAsync is
        /// not awaited, so IsBusy returns to false as soon as the push starts, not when it ends.
        /// </summary>
        protected virtual void NavigateToHub(INavigation navigation)
        {
            BookingManager.Instance.Flow = BookingManager.Flows.Booking;
            this.IsBusy = true;
            navigation.PushAsync((Page)DependencyService.Get<IHubPage>(DependencyFetchTarget.NewInstance));
            this.IsBusy = false;
        }

        public virtual void UnSubscribeToNavigationEvents()
        {
            MessagingCenter.Unsubscribe<PassengersViewModel>(this, "NavigateTo_Hub");
        }

        // non-inherited method
        public virtual void StoredDetailsToggled(ToggledEventArgs e)
        {
            if (e.Value == true)
            {
                if (this.MemberProfile != null)
                {
                    PassengerViewModels[0].FirstName = this.MemberProfile.Person.Name.Name.FirstName;
                    PassengerViewModels[0].LastName = this.MemberProfile.Person.Name.Name.LastName;
                    PassengerViewModels[0].DOB = this.MemberProfile.Person.DateOfBirth;

                    // Picks the title whose TitleKey equals the profile's title. If several match,
                    // the last one wins. If none match, the earlier SelectedTitleIndex stays.
                    for (int i = 0; i < PassengerViewModels[0].Titles.Count; ++i)
                    {
                        if (this.MemberProfile.Person.Name.Name.Title == PassengerViewModels[0].Titles[i].TitleKey)
                        {
                            PassengerViewModels[0].SelectedTitleIndex = i;
                        }
                    }
                }
            }
            else
            {
                // -1 clears the title picker, and the name, date and display-name fields are
                // emptied to match.
                PassengerViewModels[0].SelectedTitleIndex = -1;
                PassengerViewModels[0].FirstName = "";
                PassengerViewModels[0].LastName = "";
                PassengerViewModels[0].DOB = null;
                PassengerViewModels[0].FullNameWithTitle = "";
            }
        }

        /// <summary>
        /// Adds one new details component per passenger to PassengerPanelRoot, binding each to
        /// PassengerViewModels[viewModelIndex]. View must already be set. The walk has to mirror
        /// buildViewModels exactly, or panels bind to the wrong passengers or the index runs past
        /// the list.
        /// </summary>
        public virtual void BuildPassengerList()
        {
            var adtCount = BookingManager.Instance.Booking.AdultCount;
            var chdCount = BookingManager.Instance.Booking.ChildCount;
            var infCount = BookingManager.Instance.Booking.InfantCount;
            var viewModelIndex = 0;
            var passengerPanelOrder = Application.Current.Resources["PaxTypeOrder"].ToString();

            if (!string.IsNullOrEmpty(passengerPanelOrder))
            {
                // Codes are matched exactly as split from the resource, and a code matching no
                // case adds nothing. With "ADT,INF,CHD", 2 adults, 1 infant and 1 child, the
                // panels come out as adult, adult, infant, child.
                string[] panelCodes = passengerPanelOrder.Split(',');
                foreach(var code in panelCodes)
                {
                    switch(code)
                    {
                        case "ADT": 
                            for(int j = 0; j < adtCount; j++)
                            {
                                var child = DependencyService.Get<IPassengerDetailsComponent>(DependencyFetchTarget.NewInstance);
                                child.BindingContext = PassengerViewModels[viewModelIndex];
                                ((Layout<Xamarin.Forms.View>)View.PassengerPanelRoot).Children.Add((Xamarin.Forms.View)child);
                                viewModelIndex++;
                            }
                            break;
                        case "CHD":
                            for (int j = 0; j < chdCount; j++)
                            {
                                var child = DependencyService.Get<IPassengerDetailsComponent>(DependencyFetchTarget.NewInstance);
                                child.BindingContext = PassengerViewModels[viewModelIndex];
                                ((Layout<Xamarin.Forms.View>)View.PassengerPanelRoot).Children.Add((Xamarin.Forms.View)child);
                                viewModelIndex++;
                            }
                            break;
                        case "INF":
                            // Runs once per adult but adds a panel only while infants remain, so
                            // there is at most one infant per adult. With 2 adults and 1 infant, j
                            // = 0 adds the infant and j = 1 adds nothing.
                            for (int j = 0; j < adtCount; j++)
                            {
                                if (infCount > 0)
                                {
                                    var infChild = DependencyService.Get<IPassengerDetailsComponent>(DependencyFetchTarget.NewInstance);
                                    infChild.BindingContext = PassengerViewModels[viewModelIndex];
                                    ((Layout<Xamarin.Forms.View>)View.PassengerPanelRoot).Children.Add((Xamarin.Forms.View)infChild);
                                    infCount--;
                                    viewModelIndex++;
                                }
                            }
                            break;
                    }
                }
            }
            else // if passengerPanelOrder is empty
            {
                // With no order set, each adult is followed straight away by one infant while any
                // remain, then all children follow. With 2 adults, 1 infant and 1 child that gives
                // adult, infant, adult, child.
                for (var i = 0; i < adtCount; i++)
                {
                    var child = DependencyService.Get<IPassengerDetailsComponent>(DependencyFetchTarget.NewInstance);
                    child.BindingContext = PassengerViewModels[viewModelIndex];
                    ((Layout<Xamarin.Forms.View>)View.PassengerPanelRoot).Children.Add((Xamarin.Forms.View)child);
                    viewModelIndex++;

                    if (infCount > 0)
                    {
                        var infChild = DependencyService.Get<IPassengerDetailsComponent>(DependencyFetchTarget.NewInstance);
                        infChild.BindingContext = PassengerViewModels[viewModelIndex];
                        ((Layout<Xamarin.Forms.View>)View.PassengerPanelRoot).Children.Add((Xamarin.Forms.View)infChild);
                        infCount--;
                        viewModelIndex++;
                    }
                }

                for (var i = 0; i < chdCount; i++)
                {
                    var child = DependencyService.Get<IPassengerDetailsComponent>(DependencyFetchTarget.NewInstance);
                    child.BindingContext = PassengerViewModels[viewModelIndex];
                    ((Layout<Xamarin.Forms.View>)View.PassengerPanelRoot).Children.Add((Xamarin.Forms.View)child);
                    viewModelIndex++;
                }
            }
            
            // Need to make sure we set this on Android as the DefaultChildFocusBehaviour is set to AfterFocusForwards
            IPassengerDetailsComponent prevChild = null;
            foreach (var child in ((Layout<Xamarin.Forms.View>)View.PassengerPanelRoot).Children)
            {
                var passengerDetailsComponent = child as IPassengerDetailsComponent;

                if (prevChild == null)
                {
                    passengerDetailsComponent.PreviousElement = null;
                }
                else
                {
                    passengerDetailsComponent.PreviousElement = prevChild.LastElement;
                    prevChild.NextElement = passengerDetailsComponent.FirstElement;
                }

                prevChild = passengerDetailsComponent;
            }
        }

        /// <summary>
        /// Fills PassengerViewModels from BookingManager.Instance.Passengers in the order that
        /// collection enumerates, giving each entry a per-type TypeIndex that counts from 0.
        /// </summary>
        private void buildViewModels()
        {
            var adtCount = BookingManager.Instance.Booking.AdultCount;
            var chdCount = BookingManager.Instance.Booking.ChildCount;
            var infCount = BookingManager.Instance.Booking.InfantCount;
            int adtCounter = 0;
            int chdCounter = 0;
            int infCounter = 0;

            PassengerViewModels = new List<IPassengerViewModel>();

            var passengerPanelOrder = Application.Current.Resources["PaxTypeOrder"].ToString();
            if (!string.IsNullOrEmpty(passengerPanelOrder))
            {
                string[] panelCodes = passengerPanelOrder.Split(',');
                foreach (var code in panelCodes)
                {
                    switch (code)
                    {
                        case "ADT":
                            foreach (KeyValuePair<string, NskPassenger> kvp in BookingManager.Instance.Passengers)
                            {
                                if (kvp.Value.TypeCode == "ADT")
                                {
                                    PassengerViewModels.Add(createPassengerViewModel(kvp.Value.PassengerKey, "ADT", adtCounter));
                                    adtCounter++;
                                }
                            }
                            break;
                        case "CHD":
                            foreach (KeyValuePair<string, NskPassenger> kvp in BookingManager.Instance.Passengers)
                            {
                                if (kvp.Value.TypeCode == "CHD")
                                {
                                    PassengerViewModels.Add(createPassengerViewModel(kvp.Value.PassengerKey, "CHD", chdCounter));
                                    chdCounter++;
                                }
                            }
                            break;
                        case "INF":
                            // Infants have no passenger entries of their own here: each adult, in
                            // enumeration order, gives its PassengerKey to one infant view model
                            // until InfantCount runs out.
                            foreach (KeyValuePair<string, NskPassenger> kvp in BookingManager.Instance.Passengers)
                            {
                                if (kvp.Value.TypeCode == "ADT" && infCount > 0)
                                {
                                    PassengerViewModels.Add(createPassengerViewModel(kvp.Value.PassengerKey, "INF", infCounter));
                                    infCounter++;
                                    infCount--;
                                }
                            }
                            break;
                    }
                }
            }
            else // if passengerPanelOrder is empty
            {
                // Without an order, an adult's infant is added straight after that adult, and
                // children keep their place in the enumeration. adtCounter goes up after the
                // infant so the adult's TypeIndex is unchanged.
                foreach (KeyValuePair<string, NskPassenger> kvp in BookingManager.Instance.Passengers)
                {
                    if (kvp.Value.TypeCode == "ADT")
                    {
                        PassengerViewModels.Add(createPassengerViewModel(kvp.Value.PassengerKey, "ADT", adtCounter));
                        if (infCount > 0)
                        {
                            PassengerViewModels.Add(createPassengerViewModel(kvp.Value.PassengerKey, "INF", infCounter));
                            infCounter++;
                            infCount--;
                        }
                        adtCounter++;
                    }
                    else if (kvp.Value.TypeCode == "CHD")
                    {
                        PassengerViewModels.Add(createPassengerViewModel(kvp.Value.PassengerKey, "CHD", chdCounter));
                        chdCounter++;
                    }
                }
            }
        }

        /// <summary>
        /// paxTypeIndex holds a type code such as "ADT", not an index. If DependencyService returns
        /// null, that null is returned without any fields set.
        /// </summary>
        private IPassengerViewModel createPassengerViewModel(string passengerKey, string paxTypeIndex, int typeIndex)
        {
            var paxType = paxTypeViewModelByTypeCode(paxTypeIndex);
            var passengerViewModel = DependencyService.Get<IPassengerViewModel>(DependencyFetchTarget.NewInstance);
            if (passengerViewModel != null)
            {
                passengerViewModel.PassengerKey = passengerKey;
                passengerViewModel.PaxType = paxType;
                passengerViewModel.TypeIndex = typeIndex;
            }

            return passengerViewModel;
        }

        /// <summary>
        /// Only "INF" gets a fallback, a 0 to 2 infant type built here, when ResourcesManager has
        /// no matching entry. Any other code without a match passes null to the mapper.
        /// </summary>
        private IPaxTypeViewModel paxTypeViewModelByTypeCode(string typeCode)
        {
            var paxType = ResourcesManager.Instance.PassengerTypes.FirstOrDefault(arg => arg.TypeCode == typeCode);
            
            if (paxType == null && typeCode == "INF")
            {
                paxType = new PaxType();
                paxType.Name = "Infant";
                paxType.TypeCode = "INF";
                paxType.MinimumAge = 0;
                paxType.MaximumAge = 2;
            }
            
            return dataMapper.Map<IPaxTypeViewModel>(paxType);
        }

        /// <summary>
        /// Builds the service model from the view models. Infants are not added as passengers of
        /// their own: they are attached in turn to the non-child, non-infant passengers. For [ADT
        /// a, INF x, ADT b], a carries x and b gets none once the infant enumerator is used up.
        /// </summary>
        public virtual PassengersModel ConstructPassengersModel()
        {
            var passsengersModel = new PassengersModel();
            passsengersModel.Passengers = new List<Passenger>();

            var infants = PassengerViewModels.FindAll(x => x.PaxType.TypeCode == "INF").GetEnumerator();
            
            foreach(var passengerVM in PassengerViewModels)
            {
                if (passengerVM.PaxType.TypeCode != "INF")
                {
                    var passenger = new Passenger();
                    passenger.PassengerTypeNumber = 0;
                    passenger.Name = dataMapper.Map<Name>(passengerVM.Name);
                    passenger.Info = dataMapper.Map<PassengerInfo>(passengerVM.Info);
                    passenger.TypeInfo = dataMapper.Map<TypeInfo>(passengerVM.TypeInfo);
                    passenger.PassengerKey = passengerVM.PassengerKey;
                    passenger.ActionStatusCode = "NN";
                    passenger.FullName = passengerVM.FullName;
                    // DOB.Value needs a date. PassengerSubmitAsync calls this only after every
                    // view model reports IsComplete. SpecifyKind marks the date as UTC without
                    // changing its clock time.
                    passenger.DateOfBirth = DateTime.SpecifyKind(passengerVM.DOB.Value, DateTimeKind.Utc);

                    // The CHD check comes first and short-circuits, so children never use up an
                    // infant from the enumerator.
                    if (passengerVM.PaxType.TypeCode != "CHD" && infants.MoveNext())
                    {
                        var infantVM = infants.Current;
                        if (infantVM != null)
                        {
                            passenger.HasInfant = true;
                            passenger.Infant = new Infant
                            {
                                AttachedPassengerNumber = passenger.PassengerKey,
                                Name = dataMapper.Map<Name>(infantVM.Name),
                                FullName = infantVM.FullName,
                                DateOfBirth = DateTime.SpecifyKind(infantVM.DOB.Value, DateTimeKind.Utc),
                                Gender = infantVM.Info.Gender,
                                Info = dataMapper.Map<MelnoRia.Services.DllCode.MobileServices.Models.PassengerInfo>(infantVM.Info)
                            };
                        }
                    }
                    
                    passsengersModel.Passengers.Add(passenger);
                }
            }

            return passsengersModel;
        }

        /// <summary>
        /// Checking stops at the first incomplete passenger, showing that passenger's own error
        /// text if it isn't blank, else the generic message. It then resets IsBusy and returns
        /// without calling any service.
        /// </summary>
        protected virtual async Task PassengerSubmitAsync()
        {
            IsBusy = true;

            foreach (var passengerVM in PassengerViewModels)
            {
                if (!passengerVM.IsComplete)
                {
                    string message = AppResources.CompleteAllFieldsErrorMessage;
                    if (passengerVM != null && passengerVM.GetErrorMessage != null && !string.IsNullOrWhiteSpace(passengerVM.GetErrorMessage))
                    {
                        message = passengerVM.GetErrorMessage;
                    }

                    ToastManager.Instance.ShowToast(new Toast
                    {
                        Title = AppResources.PassengerDetails,
                        Description = message
                    });

                    IsBusy = false;
                    return;
                }
            }

            BookingManager.Instance.PassengersModel = ConstructPassengersModel();

            // A failed key lookup shows a toast, but the update below still runs.
            var savePassengersResult = await PassengerService.Instance.RetrievePassengerKeys();
            if (!savePassengersResult.DidSucceed)
            {
                ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(savePassengersResult));
            }

            var updatePassengersResult = await PassengerService.Instance.UpdatePassengers();
            if (updatePassengersResult.DidSucceed)
            {
                // Navigation happens only when both the update and the
                // OnPassengerSubmitSuccessAsync hook succeed; any failure keeps the user on this
                // page with a toast.
                var submitSuccessResult = await OnPassengerSubmitSuccessAsync();

                if (submitSuccessResult.DidSucceed)
                {
                    MessagingCenterWrapper.SendOnMainThread<PassengersViewModel>(this, "NavigateTo_Hub");
                }
                else
                {
                    ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(submitSuccessResult));
                }
            }
            else
            {
                ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(_errorMessageService.GetMessageAsResult(updatePassengersResult)));
            }

            IsBusy = false;
        }

        /// <summary>
        /// Being async void lets the Command's action start the task. Nothing here observes the
        /// task's result.
        /// </summary>
        protected virtual async void PassengerSubmit()
        {
            await this.PassengerSubmitAsync();
        }

        /// <summary>
        /// By default this reports success straight away. Overrides can run extra work after the
        /// passenger update; a failed Result keeps the user on the page.
        /// </summary>
        protected virtual Task<Result> OnPassengerSubmitSuccessAsync()
        {
            return Task.FromResult(new Result { DidSucceed = true });
        }

        /// <summary>
        /// Keeps the submit button's enabled state in step with every IsBusy change, including
        /// those made inside PassengerSubmitAsync.
        /// </summary>
        public override bool IsBusy
        {
            get => base.IsBusy;
            set
            {
                base.IsBusy = value;
                ((Command)PassengerSubmitCommand).ChangeCanExecute();
            }
        }
    }
}
