/*
 * Builds the per-passenger check-in forms for one journey, prefills and validates them, and
 * records the check-in with IGoResourceService before handing off to the base hub navigation.
 * PopulatePassengerList creates a component and a view model for each passenger in the journey's
 * check-in requirements, prefills each form through PrefillPassengerAddress, collects restriction
 * data in the shared SaveCheckinModel singleton, and ends by calling CheckinLog.
 * UpdateCheckInDetailsButton runs whenever a subscribed message arrives and calls StaffCondition,
 * which sets the SolConditionCheck value that ProceedToHubPage later reads. ProceedToHubPage saves
 * the checked-in passengers, can auto-assign seats and refreshes the price summary before calling
 * the base navigation. SellSSRHLOK and PostHLOKFormData act only on passengers who are switched on
 * and whose declaration form is not international. Several methods report exceptions to
 * GoAppCenter instead of rethrowing them.
 */
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
using Xamarin.Forms;
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels.CheckIn;
using MelnoRia.Services.DllCode.ViewAbstractions.Components;
using Plugin.Toasts;
using System.Linq;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using MelnoRia.Services.DllCode.MobileServiceAbstractions.Enumerations;
using Quabevik.MelnoRia.Services;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Services;
using MelnoRia.Services.DllCode;
using Quabevik.MelnoRia.Services.Models;
using Quabevik.MelnoRia.ViewModels.Managers;
using Quabevik.MelnoRia.Services.Interfaces;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    public partial class GoCheckInDetailsViewModel : global::MelnoRia.Services.DllCode.MobileViewModels.ViewModels.CheckIn.CheckInDetailsViewModel
    {
        #region Method

        /// <summary>
        /// Sells the "HLOK" SSR to every qualifying passenger on every segment of this journey. It
        /// first calls FetchAllSSRS and then reads availability from
        /// AncillaryManager.Instance.SsrAvailability. The sale response is not inspected, and any
        /// exception is reported and not rethrown.
        /// </summary>
        public async Task SellSSRHLOK()
        {
            try
            {

                // A passenger qualifies only when their switch is on and their declaration form is
                // not international. If nobody qualifies, no fetch or sale happens.
                List<string> PasKeys = CheckInPassengerVmList.Where(x => x.IsSwitchToggled && !x.DForm.IsInternational)
                                        .Select(x => x.PassengerKey).ToList();
                if (PasKeys?.Count > 0)
                {
                    var result = await GoSsrService.GoInstance.FetchAllSSRS();
                    // If the fetch fails, the method ends quietly and nothing is sold.
                    if (result.DidSucceed)
                    {
                        // The sell keys of this journey's segments filter the availability, so SSR
                        // entries for segments of other journeys are skipped.
                        var SegmentKeys = Journey.Segments.Items.Select(x => x.SellKey).ToList();

                        // The query walks from segment SSRs to the SSRs with code "HLOK", then to
                        // the availability entries keyed by a qualifying passenger, then to their
                        // values. For example, 2 segments and 2 qualifying passengers give up to 4
                        // values, each with its own SsrKey. A null availability or a null segment
                        // list makes the result null.
                        var List = AncillaryManager.Instance.SsrAvailability?.SegmentSsrs?.Where(x => SegmentKeys.Any(sk => sk == x.SegmentKey))?.SelectMany(ssr => ssr.Ssrs.Where(x => x.SsrCode == "HLOK").SelectMany(z => z.PassengersAvailability.Where(x => PasKeys.Any(key => key == x.Key))).Select(P => P.Value))?.ToList();
                        if (List != null && List.Any())
                        {
                            // NewInstance asks DependencyService for a fresh service object
                            // instead of a shared one.
                            var sellInstance = DependencyService.Get<IGoSsrService>(DependencyFetchTarget.NewInstance);
                            // The currency comes from the booking's payment fee, so
                            // BookingManager.Instance.PaymentFee must be set before this call.
                            var response = await sellInstance.SellBookingSsrs(List?.Select(x => x.SsrKey).ToList(), BookingManager.Instance.PaymentFee.CurrencyCode);
                        }


                    }
                }
            }
            catch (Exception ex)
            {

                GoAppCenter.Instance.SendException(ex);
            }
        }

        /// <summary>
        /// Fills DForm from the stored record in GoPassengerFullyInfo for PaxKey, in three steps.
        /// First it copies the first address with status "1" at the journey's arrival station. Next
        /// it sets the nationality country, and for the first passenger it applies the booking
        /// contact email and phone. Later steps overwrite earlier ones, so the nationality replaces
        /// a country picked from the address, and the contact email replaces an address email.
        /// </summary>
        public void PrefillPassengerAddress(string PaxKey, DeclarationForm DForm, bool FirstPax)
        {
            try
            {
                var token = TokenManager.Instance.Token.Token;
                // The method does nothing unless a stored entry exists for PaxKey.
                if (GoPassengerFullyInfo.Instance.Passengers?.Count > 0 && GoPassengerFullyInfo.Instance.Passengers.Any(x => x.Key == PaxKey))
                {
                    var pax = GoPassengerFullyInfo.Instance.Passengers.Where(x => x.Key == PaxKey).FirstOrDefault().Value;
                    if (pax != null)
                    {
                        // The station code is compared without regard to case, and the first
                        // matching address wins. A null ArrivalStation throws here, and the catch
                        // reports it.
                        if (pax?.Addresses?.Count > 0 && pax.Addresses.Any(x => x.Status == "1" && x.StationCode?.ToUpper() == Journey.ArrivalStation.ToUpper()))
                        {
                            var address = pax.Addresses.Where(x => x.Status == "1" && x.StationCode?.ToUpper() == Journey.ArrivalStation.ToUpper()).FirstOrDefault();
                            if (address != null)
                            {
                                DForm.AddressKey = address.PassengerAddressKey;
                                DForm.Street = address.LineOne;
                                DForm.AddressTwo = address.LineTwo;
                                DForm.PostalCode = address.PostalCode;


                                // A stored phone is read as "dialcode-number". For example,
                                // "+1-5551234" sets the number to "5551234" and looks up "+1". Any
                                // text after a second hyphen is dropped: "+44-20-1234" gives "20".
                                if (address?.Phone?.Contains("-") == true)
                                {
                                    var phone = address.Phone.Split('-');
                                    DForm.PhoneNumber = phone[1];

                                    var ISDCODES = GoResourceManager.GoInstance.ISDCodes;
                                    // The dial code is matched without regard to case. The flag
                                    // image name is the matched entry's code plus ".png". If
                                    // nothing matches, the form's earlier ISD selection stays.
                                    if (ISDCODES != null && ISDCODES.Any(x => phone[0].ToLower() == x.dial_code.ToLower()))
                                    {
                                        var ISDCODE = ISDCODES.Where(x => phone[0].ToLower() == x.dial_code.ToLower()).FirstOrDefault();
                                        DForm.SelectedISDFlagImg = ISDCODE.code + ".png";
                                        DForm.SelectedISDCode = ISDCODE.dial_code;
                                    }
                                }
                                else
                                {
                                    // Without a hyphen, the whole value, which may be null,
                                    // becomes the number, and the ISD selection is left alone.
                                    DForm.PhoneNumber = address.Phone;
                                }

                                var countries = ResourcesManager.Instance.CountriesOrderedByName;

                                // The country is selected only if its Name appears in the form's
                                // ListCountry. The picker index points into that list, which
                                // PopulatePassengerList builds with "IN" first.
                                if (!string.IsNullOrEmpty(address?.CountryCode) && countries.Any(x => x.Code == address.CountryCode))
                                {
                                    var country = countries.FirstOrDefault(x => x.Code == address.CountryCode);
                                    if (country != null)
                                    {
                                        if (DForm.ListCountry.Contains(country.Name))
                                        {
                                            DForm.SelectedCountryIndex = DForm.ListCountry.IndexOf(country.Name);
                                            DForm.SelectedCountryCode = country.Code;
                                        }

                                    }
                                }


                                // Only states with country code "IN" are used. This is the same
                                // filter PopulatePassengerList uses for StateList, so looking up
                                // an index by name matches that list.
                                var states =
                            GoResourceManager.GoInstance.StatesCodes.Where(x => x.countryCode.ToUpper() == "IN").Select(x => x).ToList();

                                if (!string.IsNullOrEmpty(address?.ProvinceState) && states.Any(x => x.provinceStateCode == address.ProvinceState))
                                {
                                    var state = states.FirstOrDefault(x => x.provinceStateCode == address.ProvinceState);
                                    if (state != null && DForm.StateList.Contains(state.name))
                                    {
                                        DForm.SelectedStateIndex = DForm.StateList.IndexOf(state.name);
                                        DForm.SelectedStateCode = state.provinceStateCode;
                                    }
                                }

                                // Only a LineThree with visible characters replaces the form's
                                // email.
                                if (!string.IsNullOrEmpty(address?.LineThree))
                                {
                                    if (!string.IsNullOrWhiteSpace(address?.LineThree))
                                    {
                                        DForm.EmailAddress = address.LineThree;
                                    }
                                }

                                DForm.City = address.City;
                                DForm.Street = address.LineOne;
                            }
                        }

                        // The nationality step runs even when no matching address was found.
                        if (pax != null && pax.Info != null)
                        {

                            var countries = ResourcesManager.Instance.CountriesOrderedByName;

                            if (!string.IsNullOrEmpty(pax?.Info?.Nationality) && countries.Any(x => x.Code == pax?.Info?.Nationality))
                            {
                                var country = countries.FirstOrDefault(x => x.Code == pax?.Info?.Nationality);
                                if (country != null && DForm.ListCountry.Contains(country.Name))
                                {
                                    DForm.SelectedCountryIndex = DForm.ListCountry.IndexOf(country.Name);
                                    DForm.SelectedCountryCode = country.Code;
                                }
                            }
                            // For the first passenger, the booking contact's email and first phone
                            // number override the values from the address. The email can become
                            // null.
                            if (FirstPax)
                            {
                                DForm.EmailAddress = ContactDetailsForPopup.Instance?.emailAddress;
                                var Phone = ContactDetailsForPopup.Instance.phoneNumbers.FirstOrDefault()?.number;
                                // The contact phone uses the same "dialcode-number" split and ISD
                                // lookup as the address phone.
                                if (Phone != null && Phone.Contains("-"))
                                {
                                    var phone = Phone.Split('-');
                                    DForm.PhoneNumber = phone[1];
                                    var ISDCODES = GoResourceManager.GoInstance.ISDCodes;
                                    if (ISDCODES != null && ISDCODES.Any(x => phone[0].ToLower() == x.dial_code.ToLower()))
                                    {
                                        var ISDCODE = ISDCODES.Where(x => phone[0].ToLower() == x.dial_code.ToLower()).FirstOrDefault();
                                        DForm.SelectedISDFlagImg = ISDCODE.code + ".png";
                                        DForm.SelectedISDCode = ISDCODE.dial_code;
                                    }
                                }
                                else
                                {
                                    DForm.PhoneNumber = Phone;
                                }
                            }
                        }
                    }

                }
            }
            catch (Exception exception)
            {
                GoAppCenter.Instance.SendException(exception);
            }
        }
        /// <summary>
        /// Builds the passenger address request for qualifying passengers and stores it in
        /// HLOKRequest.Instance. It first resets Instance to a request with an empty PNR, so an
        /// older request never survives a call. The built request replaces it only if it holds at
        /// least one address. Returns false on an exception or when any qualifying passenger has no
        /// alternate key. Otherwise it returns true, even when nobody qualifies.
        /// </summary>
        public bool PostHLOKFormData()
        {
            try
            {
                HLOKRequest.Instance = new G8PassengerAddressRequest
                {
                    pnr = String.Empty
                };
                // Uses the same rule as SellSSRHLOK: the switch is on and the form is domestic.
                var list = CheckInPassengerVmList.Where(x => x.IsSwitchToggled && !x.DForm.IsInternational)
                    .Select(x => x).ToList();
                if (list?.Count > 0)
                {
                    G8PassengerAddressRequest obj = new G8PassengerAddressRequest();
                    obj.pnr = BookingManager.Instance.BookingDetail.RecordLocator;
                    foreach (var pax in list)
                    {
                        // If GoPassengerFullyInfo.Instance is null, the whole chain short-circuits
                        // to an empty key. If no entry is stored for the key, no usable value is
                        // found. Either way the method returns false, and HLOKRequest.Instance
                        // keeps the empty reset request.
                        var passengerAlternateKey = GoPassengerFullyInfo.Instance?.Passengers.FirstOrDefault(x => x.Key == pax.PassengerKey).Value.passengerAlternateKey ?? String.Empty;
                        if (!String.IsNullOrEmpty(passengerAlternateKey))
                        {
                            obj.passengerAddresses.Add(
                                new MelnoRia.Services.Models.G8PassengerAddress
                                {
                                    city = pax.DForm.City,
                                    countryCode = pax.DForm.SelectedCountryCode,
                                    addressLine1 = pax.DForm.Street,
                                    addressLine2 = pax.DForm.AddressTwo,
                                    emailAddress = pax.DForm.EmailAddress,
                                    phone = pax.DForm.SelectedISDCode + "-" + pax.DForm.PhoneNumber,
                                    postalCode = pax.DForm.PostalCode,
                                    typeCode = "A",
                                    stationCode = this.Journey.ArrivalStation,
                                    provinceState = pax.DForm.SelectedStateCode,
                                    passengerKey = passengerAlternateKey
                                });
                        }
                        else
                        {
                            return false;
                        }
                    }
                    if (obj.passengerAddresses?.Count > 0)
                    {
                        HLOKRequest.Instance = obj;
                    }
                }
            }
            catch (Exception exception)
            {
                GoAppCenter.Instance.SendException(exception);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Fills SaveCheckinModel.Instance with the PNR, the platform and contact details, the role
        /// and agent, the route and the segment data, and then calls SaveCheckinDetails. It is
        /// async void, so callers cannot await it; PopulatePassengerList starts it without waiting.
        /// SaveCheckinPassenger later continues only when pnrCheckIn_ID on the same singleton is
        /// positive.
        /// </summary>
        public async void CheckinLog()
        {
            try
            {
                SaveCheckinModel.Instance.pnr = BookingManager.Instance.BookingDetail.RecordLocator;
                SaveCheckinModel.Instance.isAndroid = (Device.RuntimePlatform == "Android");
                SaveCheckinModel.Instance.isMobileApp = true;
                SaveCheckinModel.Instance.isMobileResponsive = false;
                SaveCheckinModel.Instance.emailAddess = ContactDetailsForPopup.Instance?.emailAddress;
                SaveCheckinModel.Instance.phoneNumber = ContactDetailsForPopup.Instance.phoneNumbers.FirstOrDefault()?.number;
                // The role code and agent id depend on whether the user is logged in. A logged-in
                // user without a profile username is recorded as "MobileGoStar".
                SaveCheckinModel.Instance.checkinRoleCode = UserManager.Instance.IsLoggedIn ? "WWWM" : "MAPP";
                SaveCheckinModel.Instance.agentId = !UserManager.Instance.IsLoggedIn ? "MobileAnonymous" : (UserManager.Instance.Profile?.User?.Username ?? "MobileGoStar");
                // The route is "DEP-ARR" in upper case. For example, "abc" and "xyz" give
                // "ABC-XYZ".
                SaveCheckinModel.Instance.route = Journey.DepartureStation?.ToUpper() + "-" + Journey.ArrivalStation?.ToUpper();
                SaveCheckinModel.Instance.origin = Journey.Origin?.ToUpper();
                SaveCheckinModel.Instance.destination = Journey.Destination?.ToUpper();
                SaveCheckinModel.Instance.departureDate = Journey.DepartureDate;
                SaveCheckinModel.Instance.flightNumber = getFightNumber();
                // Writes the domestic and international segment counts into the singleton before
                // the save call sends it.
                GetSegmentCount();
                var response = await DependencyService.Get<IGoResourceService>().SaveCheckinDetails();
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        }

        /// <summary>
        /// Joins each segment's FlightDesignators with ",". A null segment chain makes string.Join
        /// throw, and the empty catch then returns an empty string.
        /// </summary>
        public string getFightNumber()
        {
            string flight = string.Empty;
            try
            {
                string seperator = ",";
                flight = string.Join(seperator, Journey?.Segments?.Items?.Select(x => x.FlightDesignators).ToList());
            }
            catch
            {
            }
            return flight;
        }

        /// <summary>
        /// Classifies each segment of the journey with GoHelper.CheckIsInternational on its own
        /// stations. For example, 3 segments with one international give dom 2 and intl 1. If the
        /// segment list is null, the foreach throws, the exception is swallowed, and the singleton
        /// keeps its earlier counts.
        /// </summary>
        public void GetSegmentCount()
        {
            try
            {
                int dom = 0;
                int intl = 0;
                foreach (Segment seg in Journey?.Segments?.Items)
                {
                    if (GoHelper.CheckIsInternational(seg.DepartureStation, seg.ArrivalStation))
                    {
                        intl++;
                    }
                    else
                    {
                        dom++;
                    }
                }
                SaveCheckinModel.Instance.domSegmentCount = dom;
                SaveCheckinModel.Instance.intlSegmentCount = intl;
            }
            catch
            {
            }
        }

        /// <summary>
        /// For each passenger whose switch is on and who has a stored record, adds a
        /// SaveCheckInPassenger to the singleton's PassengerList and then posts the list. This
        /// method only adds to PassengerList and never clears it. It does nothing unless
        /// CheckinLog's save produced a positive pnrCheckIn_ID. All exceptions are swallowed
        /// silently.
        /// </summary>
        public async Task SaveCheckinPassenger()
        {
            try
            {
                var list = CheckInPassengerVmList.Where(x => x.IsSwitchToggled).Select(x => x).ToList();

                if (list?.Count > 0 && SaveCheckinModel.Instance?.pnrCheckIn_ID > 0)
                {
                    foreach (var passenger in list)
                    {
                        var activePax = GoPassengerFullyInfo.Instance?.Passengers.FirstOrDefault(x => x.Key == passenger.PassengerKey).Value;
                        if (activePax != null)
                        {
                            SaveCheckinModel.Instance.PassengerList.Add(new SaveCheckInPassenger
                            {
                                pnrCheckIn_ID = SaveCheckinModel.Instance.pnrCheckIn_ID,
                                discountCode = activePax.DiscountCode ?? String.Empty,
                                hasInfant = activePax.Infant == null ? false : true,
                                passengerKey = activePax.PassengerKey,
                                passengerType = activePax.TypeCode,
                                passengerName = GoHelper.GetName(activePax.Name)
                            });
                        }
                    }
                    if (SaveCheckinModel.Instance.PassengerList?.Count > 0)
                    {
                        var response = await DependencyService.Get<IGoResourceService>().SaveCheckinPassenger();
                        if (response?.DidSucceed ?? false)
                        {
                            // Only the first passenger's form decides whether the address status
                            // is sent. The status name is sent with the value "yes".
                            if (CheckInPassengerVmList.FirstOrDefault()?.DForm?.IsInternational == false)
                            {
                                var update = await DependencyService.Get<IGoResourceService>().UpdateCheckinDetails(CheckinLogStatus.IsAddress.ToString(), "yes");
                                // isAddressFilled is set only when both the passenger save and the
                                // status update succeed.
                                if (update?.DidSucceed ?? false)
                                    SaveCheckinModel.Instance.isAddressFilled = true;
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        #endregion



        /// <summary>
        /// Copies the address, the state and country picker indices, the email and the ISD and
        /// phone fields from source to destination. The selected country code and state code fields
        /// are not among them. Null arguments throw, and there is no catch here.
        /// </summary>
        public void CopyDataOfDForm(DeclarationForm destination, DeclarationForm source)
        {
            destination.Street = source.Street;
            destination.AddressTwo = source.AddressTwo;
            destination.PostalCode = source.PostalCode;
            destination.City = source.City;
            destination.SelectedStateIndex = (source.SelectedStateIndex);
            destination.SelectedCountryIndex = (source.SelectedCountryIndex);
            destination.EmailAddress = source.EmailAddress;
            destination.SelectedISDCode = source.SelectedISDCode;
            destination.SelectedISDFlagImg = source.SelectedISDFlagImg;
            destination.PhoneNumber = source.PhoneNumber;
        }

        /// <summary>
        /// Returns false at the first passenger who is switched on, has a domestic form and has not
        /// accepted the terms. Before that it shows a 10-second error toast that names the
        /// passenger. The component is matched by passenger key through its BindingContext. A
        /// passenger without a matching component, or with an international form, passes. An
        /// exception is reported and also returns false.
        /// </summary>
        public bool CheckDeclarationFormValidation()
        {
            try
            {
                // The local copy reads the property once and hides it for the rest of the method.
                var CheckInPassengerVmList = this.CheckInPassengerVmList;
                if (CheckInPassengerVmList != null)
                {
                    var list1 = CheckInPassengerVmList.Where(x => x.IsSwitchToggled == true);
                    foreach (var passenger in list1)
                    {
                        // Only CheckInPassengerViewModel instances are checked; other items are
                        // skipped.
                        if (passenger is CheckInPassengerViewModel passenger1)
                        {
                            string passengerkey = passenger1.PassengerKey;
                            Passenger pax = passenger1.Passenger;
                            var comp = checkinPassengerComponent.FirstOrDefault(x => (x.BindingContext as GoCheckInPassengerViewModel).PassengerKey == passengerkey);
                            if (comp != null && !(comp.BindingContext as GoCheckInPassengerViewModel).DForm.IsInternational)
                            {
                                if (!(comp.BindingContext as GoCheckInPassengerViewModel).DForm.IsTermAccepted)
                                {
                                    ToastManager.Instance.ShowToast(new Toast
                                    {
                                        Title = "Error",
                                        Description = (comp.BindingContext as GoCheckInPassengerViewModel).DForm.FullName + " have not accepted the terms and conditions of travel will not be permitted to proceed with check-in as per directives issued by Ministry of Civil Aviation.\r\n \r\nPlease accept the terms and conditions.",
                                        Type = ToastNotificationType.Error,
                                        Duration = 10,
                                    });
                                    return false;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                return false;
            }
            return true;
        }



        /// <summary>
        /// Both messages recompute the button state. UnSubscribeToEvents removes the same two
        /// subscriptions by the same message names with this as the subscriber.
        /// </summary>
        public override void SubscribeToEvents()
        {
            MessagingCenter.Subscribe<GoTravelDocumentViewModel>(this, "Travel_Document_Added", (args) =>
            {
                UpdateCheckInDetailsButton();
            });
            MessagingCenter.Subscribe<GoCheckInPassengerViewModel>(this, "Update_Check_In_Details_Button", (comp) =>
            {
                UpdateCheckInDetailsButton();
            });
        }
        public override void UnSubscribeToEvents()
        {
            MessagingCenter.Unsubscribe<GoTravelDocumentViewModel>(this, "Travel_Document_Added");
            MessagingCenter.Unsubscribe<GoCheckInPassengerViewModel>(this, "Update_Check_In_Details_Button");
        }
        /// <summary>
        /// The visibility flag is computed before IsEnabledAutoCheckinButton, which depends on it.
        /// StaffCondition runs before the enabled flags and can hide buttons or change the button
        /// text. EnableAutoCheckinButton is evaluated up to twice here, and each run can show its
        /// mixed-seat warning toast.
        /// </summary>
        public override void UpdateCheckInDetailsButton()
        {
            View.CheckInDetailsButton.CommandParameter = CanCheckin;
            View.CheckInDetailsButton.IsEnabled = CanCheckin;
            IsVisibleAutoCheckinButton = CheckPaxAutoCheckin();
            StaffCondition();
            IsEnabledAutoCheckinButton = IsVisibleAutoCheckinButton && CanCheckin && EnableAutoCheckinButton();
            IsEnabledAutoCheckin = CanCheckin && EnableAutoCheckinButton();
            IsEnabledAutoCheckinnew = CanCheckin;

            // A height of 50 shows the auto check-in row, and 0 collapses it.
            AutoCheckinHeight = IsVisibleAutoCheckinButton ? 50 : 0;
        }
        /// <summary>
        /// If CanCheckin is false, it only pops the current detail page. Otherwise it stops with a
        /// toast if a switched-on passenger marked HasNationality has no nationality in the booking
        /// model. If not, it saves passengers, auto-assigns seats for the public check-in path,
        /// refreshes the price summary and calls the base navigation. It is async void, so
        /// exceptions after the first await do not reach the caller's try.
        /// </summary>
        public override async void ProceedToHubPage()
        {
            if (CanCheckin)
            {
                IsBusy = true;
                bool CheckNationality = false;

                if (CheckInPassengerVmList != null)
                {
                    foreach (INewCheckInPassengerViewModel passenger in CheckInPassengerVmList)
                    {
                        if (passenger is GoCheckInPassengerViewModel passenger1 && passenger1.Passenger != null && passenger1.IsSwitchToggled)
                        {
                            string passengerkey = passenger1?.PassengerKey;
                            if (!string.IsNullOrEmpty(passengerkey) && passenger1.HasNationality)
                            {
                                // CheckNationlityforPassenger returns true when the nationality is
                                // missing or the lookup fails, so true here means check-in is
                                // blocked and the loop stops.
                                CheckNationality = CheckNationlityforPassenger(passenger1?.PassengerKey);
                                if (CheckNationality)
                                {
                                    break;
                                }
                            }
                        }
                    }
                }

                if (CheckNationality)
                {
                    IsBusy = false;

                    ToastManager.Instance.ShowToast(new Toast
                    {
                        Title = "Error",
                        Description = "Please select Nationality to checkin passenger",
                        Type = ToastNotificationType.Error
                    });
                }
                else
                {
                    #region Ancillary
                    // SolConditionCheck is the value StaffCondition set during the last
                    // UpdateCheckInDetailsButton.
                    if (SolConditionCheck == "SL" || SolConditionCheck == "SD") //For Staff
                    {
                        await SaveCheckinPassenger();
                    }
                    else //For Public
                    {
                        await SaveCheckinPassenger();
                        // Seats are auto-assigned and read back only on the normal check-in path.
                        // Checkin sets IsAutoCheckinSelected to false, and AutoCheckin sets it to
                        // true.
                        if (CheckInManager.Instance.IsAutoCheckinSelected == false)
                        {
                            await Managers.GoAncillaryManager.Instance.AutoAssignSeats();
                            await Managers.GoAncillaryManager.Instance.RetrievePassengerSeatsInState();
                        }
                    }
                    #endregion

                    await global::MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ.BookingService.Instance.RetrievePriceSummary();


                    // Subscribes to the same message and handler that SubscribeToEvents registers.
                    MessagingCenter.Subscribe<GoCheckInPassengerViewModel>(this, "Update_Check_In_Details_Button", (comp) =>
                    {
                        UpdateCheckInDetailsButton();
                    });
                    IsBusy = false;
                    base.ProceedToHubPage();
                }
            }
            else
            {
                // The cast requires Application.Current.MainPage to be a MasterDetailPage, and
                // throws otherwise.
                await ((MasterDetailPage)Application.Current.MainPage).Detail.Navigation.PopAsync();
            }
        }

        /// <summary>
        /// Only the first fare of the last segment of the journey being checked in (at
        /// JourneyIndex) decides SolConditionCheck, because each iteration overwrites it. A
        /// segment with no fares throws here.
        /// </summary>
        public void StaffCondition()
        {
            foreach (CheckInJourney bJourney in BookingManager.Instance.BookingDetail.Journeys.Where((j, i) => i == JourneyIndex))
            {
                foreach (Segment Segment in bJourney.Journey.Segments.Items)
                {
                    SolConditionCheck = Segment.Fares.Items.FirstOrDefault().ProductClass;
                }
            }

            // If the loop above did not run because no journey is at JourneyIndex, the value from
            // an earlier call decides this branch. For staff codes the check-in and auto check-in
            // buttons are hidden and continueButtonNew is shown. In every other case the check-in
            // button text comes from the resource "CheckinBTN".
            if (SolConditionCheck == "SL" || SolConditionCheck == "SD")
            {
                View.CheckInDetailsButton.IsVisible = false;
                View.autocheckInButton.IsVisible = false;
                View.continueButtonNew.IsVisible = true;
            }
            else
            {
                View.continueButtonNew.IsVisible = false;
                View.CheckInDetailsButton.Text = _goResources.GetString("CheckinBTN");
            }
        }

        /// <summary>
        /// Resets the SaveCheckinModel singleton and the component list, loads the assigned seats
        /// and sets the commands. It then builds one component and form per passenger in the
        /// requirements for journey.SellKey, adding them to the view and to CheckInPassengerVmList.
        /// This method appends to CheckInPassengerVmList and increments PassengersCount and
        /// CheckedInPassengers without resetting them. It is async void, so callers cannot await
        /// it, and exceptions are reported.
        /// </summary>
        public override async void PopulatePassengerList(Journey journey)
        {
            try
            {
                Quabevik.MelnoRia.Services.Models.SaveCheckinModel.Instance.Clear();
                checkinPassengerComponent = new List<ICheckInPassengerComponent>() { };
                var checkinRequirements = BookingManager.Instance?.CheckinRequirements;
                await GoAncillaryManager.Instance.RetrievePassengerSeatsInState();
                AutoCheckinCommand = new Command(AutoCheckin);
                CheckinCommand = new Command(Checkin);
                if (checkinRequirements != null)
                {
                    List<String> listPassengerisSwitchTOn = new List<string>();

                    List<String> listStates = new List<String>();
                    // Sorted state names, using the same "IN" filter as PrefillPassengerAddress.
                    // Every form gets a reference to this one list.
                    var states = GoResourceManager.GoInstance.StatesCodes.Where(x => x.countryCode.ToUpper() == "IN").Select(x => x.name).OrderBy(x => x).ToList();
                    listStates = states;

                    List<String> listCountry = new List<String>();
                    var countries = ResourcesManager.Instance.CountriesOrderedByName;
                    string defaultNationality = "IN";
                    // Puts the "IN" country first and keeps the rest in name order. For example,
                    // [A, IN, Z] becomes [IN, A, Z]. SelectedCountryIndex indexes this order, and
                    // BindPassengers rebuilds the same order.
                    var list1 = countries.Where(x => x.Code == defaultNationality).Concat(countries.Where(y => y.Code != defaultNationality));

                    foreach (var country in list1)
                    {
                        listCountry.Add(country.Name);
                    }


                    View.PassengerList.Children.Clear();
                    // TryGetValue leaves passengerRequirements null when the journey key is
                    // missing. In that case no passenger is built and CheckinLog is not called.
                    checkinRequirements.TryGetValue(journey.SellKey, out global::MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.CheckinRequirements passengerRequirements);
                    if (passengerRequirements?.Passengers != null)
                    {
                        // Clears the restriction summary fields before this journey's passengers
                        // add to them.
                        SaveCheckinModel.Instance.isRestricted = false;
                        SaveCheckinModel.Instance.nvtrHasRestrictedSSRs = false;
                        SaveCheckinModel.Instance.nvtrRestrictedSSRCodes = string.Empty;
                        SaveCheckinModel.Instance.restrictedPAXIDs = string.Empty;
                        bool hasinfantRestictionssr = false;
                        foreach (var passenger in passengerRequirements.Passengers)
                        {
                            var component = DependencyService.Get<ICheckInPassengerComponent>(DependencyFetchTarget.NewInstance);
                            INewCheckInPassengerViewModel passengervm = DependencyService.Get<INewCheckInPassengerViewModel>(DependencyFetchTarget.NewInstance);

                            var passengerKey = passenger.Key;
                            var declarationForm = new DeclarationForm();



                            declarationForm.ListCountry = listCountry;
                            declarationForm.StateList = listStates;
                            // The first passenger is marked only when more than one passenger
                            // exists and none has been added yet. Only that view model's
                            // UseFirstPassengerData event is wired to copy its form to the others.
                            if (PassengersCount == 0 && passengerRequirements.Passengers.Count > 1)
                            {
                                declarationForm.IsFirstPassenger = true;
                                passengervm.UseFirstPassengerData += ApplyDFormOfFirstPaxDataToAllPax;
                            }
                            // FirstPax is true for the first passenger built, even in a
                            // one-passenger booking, so the contact details still apply.
                            PrefillPassengerAddress(passengerKey, declarationForm, PassengersCount == 0);
                            PassengersCount += 1;
                            // A passenger counts as checked in when their passenger segment on the
                            // journey's first segment has LiftStatus.OnBoard.
                            bool _isLiftOnBoard = BookingManager.Instance?.BookingDetail?.CheckInJourneys?.Find((j) => j.Journey.SellKey == journey.SellKey)
                            ?.Journey?.Segments?.Items?.FirstOrDefault()?.PassengerSegments?.Find(p => p.PassengerKey == passengerKey)?.LiftStatus == LiftStatus.OnBoard;

                            // The booking counts as international if any segment of the journey is
                            // marked International. The shared property is rewritten with this
                            // value on each pass.
                            bool isInternationalBooking = (BookingManager.Instance?.BookingDetail?.CheckInJourneys?.Find((j) => j.Journey.SellKey == journey.SellKey)
            ?.Journey?.Segments?.Items?.Any((k) => k.International == true)) ?? false;

                            passengervm.CountriesList = listCountry;
                            passengervm.StateList = listStates;
                            IsInternationalBooking = isInternationalBooking;
                            _isInternationalbooking = isInternationalBooking;
                            passengervm.IsCheckedIn = _isLiftOnBoard;
                            passengervm.ShowDeclartion = !IsInternationalBooking;

                            declarationForm.IsInternational = IsInternationalBooking;
                            declarationForm.IsCheckin = _isLiftOnBoard;
                            if (passengervm.IsCheckedIn)
                            {
                                CheckedInPassengers = CheckedInPassengers + 1;
                            }

                            passengervm.PassengerKey = passengerKey;
                            passengervm.IsTravelDocRequired = isInternationalBooking;

                            // The passenger has a restricted SSR if they have any required SSR or
                            // any invalid SSR.
                            passengervm.HasRestrictedSsr = (passenger.Value?.RequiredSsrs != null && passenger.Value.RequiredSsrs.Any())
                                                            || (passenger.Value?.InvalidSsrs != null && passenger.Value.InvalidSsrs.Any());

                            passengervm.DForm = declarationForm;


                            // On domestic bookings a restriction means the requirements entry is
                            // not valid, and a null entry counts as unrestricted. On international
                            // bookings any non-null Restrictions collection counts as a
                            // restriction.
                            if (!passengervm.IsTravelDocRequired)
                            {


                                passengervm.HasRestrictions = !passenger.Value?.IsValid ?? false;
                                passengervm.HasRestrictions = passengervm.HasRestrictions || passengervm.IsTravelDocRequired;
                            }
                            else
                            {
                                passengervm.HasRestrictions = passenger.Value?.Restrictions != null;
                            }

                            // Only the first passenger with restricted SSRs is written into the
                            // codes and IDs, because the flag is set right after. The parts are
                            // joined with a leading separator; for example, "" plus invalid codes
                            // A and B gives ", A, B", and restrictedPAXIDs becomes ",key".
                            if (passengervm.HasRestrictedSsr && !hasinfantRestictionssr)
                            {

                                SaveCheckinModel.Instance.nvtrHasRestrictedSSRs = true;
                                SaveCheckinModel.Instance.isRestricted = true;

                                if (passenger.Value?.InvalidSsrs?.Any() == true)
                                {
                                    try
                                    {
                                        SaveCheckinModel.Instance.nvtrRestrictedSSRCodes = SaveCheckinModel.Instance.nvtrRestrictedSSRCodes + ", " + string.Join(", ", passenger.Value?.InvalidSsrs);
                                    }
                                    catch
                                    {
                                        SaveCheckinModel.Instance.nvtrRestrictedSSRCodes = SaveCheckinModel.Instance.nvtrRestrictedSSRCodes + " Having the invalid SSR but unable to fetch it ";
                                    }
                                }

                                if (passenger.Value?.RequiredSsrs?.Any() == true)
                                {
                                    try
                                    {
                                        SaveCheckinModel.Instance.nvtrRestrictedSSRCodes = SaveCheckinModel.Instance.nvtrRestrictedSSRCodes + ", " + String.Join(", ", passenger.Value?.RequiredSsrs?.Select(x => x.Codes));
                                    }
                                    catch
                                    {
                                        SaveCheckinModel.Instance.nvtrRestrictedSSRCodes = SaveCheckinModel.Instance.nvtrRestrictedSSRCodes + " Having the required SSR but unable to fetch it ";
                                    }
                                }
                                if (passenger.Value?.Restrictions?.Any() == true)
                                {
                                    try
                                    {
                                        var valuenvtrRestrictedSSRCodes = string.Join(", ", passenger.Value?.Restrictions.Select(x => x.Restriction));
                                        SaveCheckinModel.Instance.nvtrRestrictedSSRCodes = SaveCheckinModel.Instance.nvtrRestrictedSSRCodes + ", " + valuenvtrRestrictedSSRCodes;
                                    }
                                    catch
                                    {
                                        SaveCheckinModel.Instance.nvtrRestrictedSSRCodes = SaveCheckinModel.Instance.nvtrRestrictedSSRCodes + " Having the restrictions but unable to fetch it ";
                                    }
                                }
                                hasinfantRestictionssr = true;
                                SaveCheckinModel.Instance.restrictedPAXIDs = SaveCheckinModel.Instance.restrictedPAXIDs + "," + passenger.Key;
                            }

                            // nvtrCanCheckin becomes true once any passenger is neither restricted
                            // nor checked in. It is never set back to false here.
                            if (!passengervm.HasRestrictedSsr && !passengervm.IsCheckedIn)
                            {
                                SaveCheckinModel.Instance.nvtrCanCheckin = true;
                            }

                            // A HeightRequest of -1 lets the layout size the component.
                            component.HeightRequest = -1;
                            component.BindingContext = (passengervm);
                            View.PassengerList.Children.Add((Xamarin.Forms.View)component);
                            CheckInPassengerVmList.Add(passengervm);

                            if (passengervm is GoCheckInPassengerViewModel goCheckInPassengerViewModel)
                            {
                                if (goCheckInPassengerViewModel?.Passenger != null && goCheckInPassengerViewModel?.Passenger.Info != null)
                                {
                                    // Because Nationality is cleared just above,
                                    // currentPassengerSwitchOn is null. HasNationality therefore
                                    // equals IsSwitchToggled, and each value added to the list is
                                    // null.
                                    goCheckInPassengerViewModel.Passenger.Info.Nationality = null;
                                    var currentPassengerSwitchOn = goCheckInPassengerViewModel.Passenger.Info.Nationality;
                                    listPassengerisSwitchTOn.Add(currentPassengerSwitchOn);
                                    passengervm.HasNationality = (passengervm.IsSwitchToggled) && (string.IsNullOrEmpty(currentPassengerSwitchOn)
                                    || string.IsNullOrWhiteSpace(currentPassengerSwitchOn));

                                }
                            }
                            checkinPassengerComponent.Add(component);
                        }

                        // When every value is blank, or the list is empty, IsAllSwtichOff is true.
                        // Setting IsSwitchDisabled to true then calls BindPassengers if a country
                        // index is already selected.
                        bool IsAllSwtichOff = listPassengerisSwitchTOn.All(x => string.IsNullOrEmpty(x) || string.IsNullOrWhiteSpace(x));

                        IsSwitchDisabled = IsAllSwtichOff;
                        Firsttime_Toogle = IsAllSwtichOff;

                        // Started without waiting; its save runs in the background.
                        CheckinLog();
                    }
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }

        }

        /// <summary>
        /// Returns true only when no key in CheckInManager.Instance.PassengerKeys has a previously
        /// assigned seat on this journey. If some keys have seats and some do not, it shows a
        /// warning toast and returns false. If all have seats, or the key list is null or empty, it
        /// returns false. For example, 3 keys with one seated give a toast and false.
        /// </summary>
        public bool EnableAutoCheckinButton()
        {
            try
            {
                if (CheckInManager.Instance.PassengerKeys?.Count > 0)
                {
                    bool hasSeatAssigned = false;
                    bool hasNotSeatAssigned = false;
                    foreach (string PaxKey in CheckInManager.Instance.PassengerKeys)
                    {
                        if (GoAncillaryManager.Instance.PreviouslyAssignedSeats.Any(x => x.JourneyKey == Journey?.SellKey && x.PassengerKey == PaxKey))
                            hasSeatAssigned = true;
                        else
                            hasNotSeatAssigned = true;
                    }

                    if (hasSeatAssigned && hasNotSeatAssigned)
                        ToastManager.Instance.ShowToast(new Toast
                        {
                            Title = "Warning",
                            Description = "Passengers who has seats are not eligible for auto assign seat",
                            Type = ToastNotificationType.Warning
                        });

                    return (hasNotSeatAssigned && !hasSeatAssigned);
                }
            }
            catch (Exception exception)
            {
                GoAppCenter.Instance.SendException(exception);
            }
            return false;
        }

        /// <summary>
        /// Applies only to domestic journeys. It counts passengers who are checked in, restricted,
        /// or already seated on this journey, and returns true when at least one is left over. For
        /// example, 4 passengers with 1 checked in and 1 seated give a count of 2, so the result is
        /// true. An international journey, an empty list or an exception returns false.
        /// </summary>
        public bool CheckPaxAutoCheckin()
        {
            try
            {
                if (!GoHelper.CheckIsInternational(Journey.DepartureStation, Journey.ArrivalStation))
                {
                    if (CheckInPassengerVmList?.Count > 0)
                    {
                        // This local counter hides the field of the same name and is used only for
                        // this count.
                        int CheckedInPassengers = 0;
                        foreach (var pax in CheckInPassengerVmList)
                        {
                            if ((pax?.IsCheckedIn ?? false) || (pax?.HasRestrictions ?? false))
                            {
                                CheckedInPassengers++;
                            }
                            else if (GoAncillaryManager.Instance.PreviouslyAssignedSeats.Any(x => x.JourneyKey == Journey?.SellKey && x.PassengerKey == pax.PassengerKey))
                            {
                                CheckedInPassengers++;
                            }
                        }
                        return !(CheckedInPassengers == CheckInPassengerVmList.Count);
                    }
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
            return false;
        }
    }
}
