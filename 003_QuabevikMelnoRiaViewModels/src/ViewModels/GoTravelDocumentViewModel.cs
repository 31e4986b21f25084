/*
 * Collects one passenger's passport details, and their lap infant's when there is one, on a travel
 * document form, checks them, and saves them through the passenger services. Index setters map
 * picker positions in TravelDocuments and Countries to the selected document and country objects,
 * and SetIndexes maps them back. Setting Passenger and Journey fills in the date bounds that the
 * form and CanSubmit use. On submit, UpdateTravelDocument first writes the form into
 * BookingManager's passenger model, then the nationality, add or edit, and infant calls run in
 * turn, with failures reported through CheckinException. For logged-in users, stored member
 * documents can be copied into the adult fields when the stored name matches the passenger.
 */
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions;
using Newtonsoft.Json;
using Quabevik.MelnoRia.Services;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Interfaces;
using Quabevik.MelnoRia.Services.Models;
using Quabevik.MelnoRia.Services.Services;
using Quabevik.MelnoRia.Views.Interfaces.ViewModels;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;
using static MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Constants;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    public class GoTravelDocumentViewModel : TravelDocumentViewModel, IGoTravelDocumentViewModel
    {
        /// <summary>
        /// Init moves the country whose code equals this value to the front of Countries and keeps
        /// the rest in their order.
        /// </summary>
        private string _defaultNationalityCode = "IN";
        private IGoResourceService _goResourceService;
        /// <summary>
        /// Holds a JSON deep copy of the stored member documents. Entries are matched to the
        /// passenger by first and last name, compared in lower case.
        /// </summary>
        private List<GoDocumentRequest> _listGoMemberDocument;
        /// <summary>
        /// Placeholder picker bounds. SetMinMaxDateOfBirth replaces them once the passenger's type
        /// code and the booking dates are known.
        /// </summary>
        private DateTime? _MaxDateOfBirth = DateTime.Now.AddDays(1);
        private DateTime? _MinDateOfBirth = DateTime.Now.AddDays(-1);
        private DateTime _DateOfBirth = DateTime.Now;
        private bool _displayStoredDetailsFeature;
        private bool _isSwitchToggled;
        /// <summary>
        /// When false, the next IsSwitchToggled assignment neither binds nor clears stored data,
        /// and resets this flag to true. GetStoredDocument uses this to show the switch as on
        /// without overwriting a passport already on the form.
        /// </summary>
        public bool AutoSelectedCheckbox = true;
        private Passenger _Infantpassenger;
        private Passenger _passenger;
        private global::MelnoRia.Services.DllCode.MobileViewModels.Models.Journey _journey;

        // New properties added for extra documents i.e. Infant
        private int _InfantselectedBirthCountryIndex;

        private int _InfantselectedCountryOfIssueIndex;

        private TravelDocument _Infantdocument;

        private int _InfantselectedDocumentIndex;

        private int _InfantselectedMemberTravelDocumentIndex;

        private int _InfantselectedNationalityIndex;

        private Country _InfantcountryOfIssue;

        private string _InfantdocNumber;

        private DateTime? _InfantexpiryDate;

        private DateTime? _InfantissuedDate;

        private Country _InfantbirthCountry;

        private Country _Infantnationality;

        private bool _HasInfant;

        private bool _HasInfantPassport;

        /// <summary>
        /// The Journey setter sets this to the scheduled arrival of the journey's last segment.
        /// </summary>
        private DateTime? _ExpMinDateOfBirth = DateTime.Now;

        private DateTime? _InfantMaxDateOfBirth = DateTime.Now.AddDays(1);
        private DateTime? _InfantMinDateOfBirth = DateTime.Now.AddDays(-1);

        private DateTime _InfantDateOfBirth = DateTime.Now;
        private DateTime? _ExpInfantMinDateOfBirth = DateTime.Now;

        public List<GoDocumentRequest> ListGoMemberDocument
        {
            get => _listGoMemberDocument;
            set => SetObservableProperty(ref _listGoMemberDocument, value);
        }

        public bool DisplayStoredDetailsFeature
        {
            get => _displayStoredDetailsFeature;
            set => SetObservableProperty(ref _displayStoredDetailsFeature, value);
        }

        public ICommand GoTravelDocumentSubmitCommand { get; set; }

        /// <summary>
        /// Turning the switch on copies the matching stored document into the adult fields, and
        /// turning it off clears them, unless AutoSelectedCheckbox has suppressed this one change.
        /// </summary>
        public bool IsSwitchToggled
        {
            get => _isSwitchToggled;
            set
            {
                // The new value is stored and announced before any fields change, so a binding
                // shows the switch in its new state even if binding the data later fails.
                SetObservableProperty(ref _isSwitchToggled, value);
                if (AutoSelectedCheckbox)
                {
                    if (value)
                    {
                        BindStoredData();
                    }
                    else
                    {
                        ClearStoredData();
                    }
                }
                else
                {
                    // The suppression lasts for one assignment only; the next toggle binds or
                    // clears as usual.
                    AutoSelectedCheckbox = true;
                }
            }
        }

        public DateTime? MaxDateOfBirth
        {
            get => _MaxDateOfBirth;
            set => SetObservableProperty(ref _MaxDateOfBirth, value);
        }

        public DateTime? MinDateOfBirth
        {
            get => _MinDateOfBirth;
            set => SetObservableProperty(ref _MinDateOfBirth, value);
        }

        public DateTime DateOfBirth
        {
            get => _DateOfBirth;
            set => SetObservableProperty(ref _DateOfBirth, value);
        }

        public Passenger InfantPassenger { get; set; }

        /// <summary>
        /// Assigning a passenger with an infant marks HasInfant and keeps the infant's record; a
        /// passenger without one leaves HasInfant as it was. The date bounds are then recomputed
        /// for the new passenger.
        /// </summary>
        public override Passenger Passenger
        {
            get => _passenger;
            set
            {
                SetObservableProperty(ref _passenger, value);
                if (value != null)
                {
                    // InfantPassenger is set only here, and SetMinMaxDateOfBirth's timer reads its
                    // DateOfBirth when HasInfant is true.
                    if (Passenger?.Infant != null)
                    {
                        HasInfant = true;
                        try
                        {
                            InfantPassenger = Passenger.Infant;
                        }
                        catch (Exception ex)
                        {
                            GoAppCenter.Instance.SendException(ex);
                        }
                    }
                    // Runs after HasInfant is set, because the adult branch of
                    // SetMinMaxDateOfBirth fills in the infant bounds only when HasInfant is
                    // already true.
                    SetMinMaxDateOfBirth();
                }
            }
        }

        public DateTime? ExpMinDateOfBirth
        {
            get => _ExpMinDateOfBirth;
            set => SetObservableProperty(ref _ExpMinDateOfBirth, value);
        }

        /// <summary>
        /// The setter stores the journey and then takes the last segment's scheduled arrival as the
        /// lower bound for both expiry pickers.
        /// </summary>
        public override global::MelnoRia.Services.DllCode.MobileViewModels.Models.Journey Journey
        {
            get => _journey;
            set
            {
                // The value is assigned directly, so no change notification is raised for Journey
                // itself.
                _journey = value;
                try
                {
                    // A null journey, or one with no segments (index -1), throws; the exception is
                    // reported and both bounds keep their previous values.
                    DateTime shippingDate = Journey.Segments.Items[Journey.Segments.Items.Count - 1].Sta;
                    ExpMinDateOfBirth = shippingDate;
                    ExpInfantMinDateOfBirth = shippingDate;
                }
                catch (Exception ex)
                {
                    GoAppCenter.Instance.SendException(ex);
                }
            }
        }

        public bool HasInfant
        {
            get => _HasInfant;
            set => SetObservableProperty(ref _HasInfant, value);
        }

        #region Infant Details for Document

        /// <summary>
        /// A negative index clears InfantDocument. Any other index must lie within TravelDocuments,
        /// or the list indexer throws.
        /// </summary>
        public int InfantSelectedDocumentIndex
        {
            get => _InfantselectedDocumentIndex;
            set
            {
                SetObservableProperty(ref _InfantselectedDocumentIndex, value);
                InfantDocument = value < 0 ? null : TravelDocuments[value];
            }
        }

        public virtual int InfantSelectedCountryOfIssueIndex
        {
            get => _InfantselectedCountryOfIssueIndex;
            set
            {
                SetObservableProperty(ref _InfantselectedCountryOfIssueIndex, value);
                // The same rule applies to the three country pickers below: a negative index means
                // no country, and any other index must lie inside Countries.
                InfantCountryOfIssue = value < 0 ? null : Countries[value];
            }
        }

        public virtual int InfantSelectedBirthCountryIndex
        {
            get => _InfantselectedBirthCountryIndex;
            set
            {
                SetObservableProperty(ref _InfantselectedBirthCountryIndex, value);
                InfantBirthCountry = value < 0 ? null : Countries[value];
            }
        }

        public virtual int InfantSelectedNationalityIndex
        {
            get => _InfantselectedNationalityIndex;
            set
            {
                SetObservableProperty(ref _InfantselectedNationalityIndex, value);
                InfantNationality = value < 0 ? null : Countries[value];
            }
        }

        public virtual string Key { get; set; }

        /// <summary>
        /// ElementAtOrDefault returns null for -1 or for an index past the end, so this yields an
        /// empty string instead of throwing.
        /// </summary>
        public virtual string InfantSelectedDocTypeCode => TravelDocuments?.ElementAtOrDefault(InfantSelectedDocumentIndex)?.Code ?? string.Empty;

        // below are the bind properties for the Infant
        public virtual TravelDocument InfantDocument
        {
            get => _Infantdocument;
            set => SetObservableProperty(ref _Infantdocument, value);
        }

        public virtual string InfantDocNumber
        {
            get => _InfantdocNumber;
            set => SetObservableProperty(ref _InfantdocNumber, value);
        }

        public virtual Country InfantCountryOfIssue
        {
            get => _InfantcountryOfIssue;
            set => SetObservableProperty(ref _InfantcountryOfIssue, value);
        }

        public virtual DateTime? InfantIssuedDate
        {
            get => _InfantissuedDate;
            set => SetObservableProperty(ref _InfantissuedDate, value);
        }

        public virtual Country InfantBirthCountry
        {
            get => _InfantbirthCountry;
            set => SetObservableProperty(ref _InfantbirthCountry, value);
        }

        public virtual DateTime? InfantExpiryDate
        {
            get => _InfantexpiryDate;
            set => SetObservableProperty(ref _InfantexpiryDate, value);
        }

        public virtual Country InfantNationality
        {
            get => _Infantnationality;
            set => SetObservableProperty(ref _Infantnationality, value);
        }

        public DateTime? InfantMaxDateOfBirth
        {
            get => _InfantMaxDateOfBirth;
            set => SetObservableProperty(ref _InfantMaxDateOfBirth, value);
        }

        public DateTime? InfantMinDateOfBirth
        {
            get => _InfantMinDateOfBirth;
            set => SetObservableProperty(ref _InfantMinDateOfBirth, value);
        }

        public DateTime InfantDateOfBirth
        {
            get => _InfantDateOfBirth;
            set => SetObservableProperty(ref _InfantDateOfBirth, value);
        }

        #endregion Infant Details for Document

        public bool HasInfantPassport
        {
            get => _HasInfantPassport;
            set => SetObservableProperty(ref _HasInfantPassport, value);
        }

        public DateTime? ExpInfantMinDateOfBirth
        {
            get => _ExpInfantMinDateOfBirth;
            set => SetObservableProperty(ref _ExpInfantMinDateOfBirth, value);
        }

        /// <summary>
        /// The service lookup and the command are set up before base.Init runs. The country list is
        /// read before base.Init but assigned after it, so Countries holds this ordering when Init
        /// returns.
        /// </summary>
        public override void Init()
        {
            _goResourceService = DependencyService.Get<IGoResourceService>();
            GoTravelDocumentSubmitCommand = new Command(TravelDocumentSubmit);
            var countries = ResourcesManager.Instance.CountriesOrderedByName;
            base.Init();
            // For example, if the ordered list is [A, IN, B], the result is [IN, A, B]. Each Where
            // keeps the name order of the list it reads.
            Countries = countries.Where(x => x.Code == _defaultNationalityCode)
                .Concat(countries.Where(y => y.Code != _defaultNationalityCode))?.ToList();

            // Stored member documents are fetched only for logged-in users. GetStoredDocument is
            // async void, so Init returns before the fetch completes.
            if (UserManager.Instance?.IsLoggedIn == true)
            {
                GetStoredDocument();
            }
        }

        /// <summary>
        /// Turns the selected document and country objects back into picker indexes, or sets
        /// default indexes when there is no adult document.
        /// </summary>
        public override void SetIndexes()
        {
            if (Document == null)
            {
                // With no adult document, the picker defaults to the type whose code is "P".
                // FindIndex gives -1 when no such type exists, and a null or empty list also gives
                // -1.
                SelectedDocumentIndex = TravelDocuments?.Count > 0 ? TravelDocuments.FindIndex(t => t.Code == "P") : -1;
                SelectedBirthCountryIndex = -1;
                SelectedCountryOfIssueIndex = -1;
                SelectedNationalityIndex = -1;

                // Set Default index properties for the Infant here
                InfantSelectedDocumentIndex = TravelDocuments?.Count > 0 ? TravelDocuments.FindIndex(t => t.Code == "P") : -1;
                InfantSelectedBirthCountryIndex = -1;
                InfantSelectedCountryOfIssueIndex = -1;
                InfantSelectedNationalityIndex = -1;

                return;
            }

            // Only selections with a non-null code are mapped. A code missing from the list gives
            // -1, which the index setter turns into a null selection.
            if (Document?.Code != null)
            {
                SelectedDocumentIndex = TravelDocuments.FindIndex(t => t.Code == Document.Code);
            }
            if (BirthCountry?.Code != null)
            {
                SelectedBirthCountryIndex = Countries.FindIndex(c => c.Code == BirthCountry.Code);
            }
            if (CountryOfIssue?.Code != null)
            {
                SelectedCountryOfIssueIndex = Countries.FindIndex(c => c.Code == CountryOfIssue.Code);
            }
            if (Nationality?.Code != null)
            {
                SelectedNationalityIndex = Countries.FindIndex(c => c.Code == Nationality.Code);
            }

            // Infant indexes are restored only when the infant already has a bound document.
            // Otherwise they fall back to the same defaults as in the no-document branch.
            if (HasInfant && HasInfantPassport)
            {
                if (InfantDocument?.Code != null)
                {
                    InfantSelectedDocumentIndex = TravelDocuments.FindIndex(t => t.Code == InfantDocument.Code);
                }
                if (InfantBirthCountry?.Code != null)
                {
                    InfantSelectedBirthCountryIndex = Countries.FindIndex(c => c.Code == InfantBirthCountry.Code);
                }
                if (InfantCountryOfIssue?.Code != null)
                {
                    InfantSelectedCountryOfIssueIndex = Countries.FindIndex(c => c.Code == InfantCountryOfIssue.Code);
                }
                if (InfantNationality?.Code != null)
                {
                    InfantSelectedNationalityIndex = Countries.FindIndex(c => c.Code == InfantNationality.Code);
                }
            }
            else
            {
                // Set Default index properties for the Infant here
                InfantSelectedDocumentIndex = TravelDocuments?.Count > 0 ? TravelDocuments.FindIndex(t => t.Code == "P") : -1;
                InfantSelectedBirthCountryIndex = -1;
                InfantSelectedCountryOfIssueIndex = -1;
                InfantSelectedNationalityIndex = -1;
            }
        }

        /// <summary>
        /// Fills the adult fields from the passenger's first passport-type document and sets the
        /// button caption, then binds the infant's document if the passenger has an infant. Any
        /// exception is reported, and the fields set before the failure stay set.
        /// </summary>
        public override void PopulateProperties(Passenger passenger)
        {
            try
            {
                var passport = passenger.TravelDocuments.Items.Find(o => o.DocTypeCode == TravelDocumentTypeCodes.PassportCode);
                if (passport != null)
                {
                    // Find returns null when the code is not among TravelDocuments or Countries,
                    // so an unknown code leaves that field empty rather than throwing.
                    Document = TravelDocuments.Find(o => o.Code == passport.DocTypeCode);
                    DocNumber = passport.Number;
                    CountryOfIssue = Countries.Find(o => o.Code == passport.IssuedByCode);
                    IssuedDate = passport.IssuedDate;
                    BirthCountry = Countries.Find(o => o.Code == passport.BirthCountry);
                    ExpiryDate = passport.ExpirationDate;
                    Nationality = Countries.Find(o => o.Code == passport.Nationality);

                    HasPassport = true;
                    SubmitUpdate = AppResources.BtnUpdate;
                }
                else
                {
                    Document = null;
                    DocNumber = null;
                    CountryOfIssue = null;
                    IssuedDate = null;
                    BirthCountry = null;
                    ExpiryDate = null;
                    Nationality = null;
                    HasPassport = false;
                    SubmitUpdate = AppResources.BtnSubmit;
                }

                if (passenger?.Infant != null)
                {
                    // GetExistInfantPassport returns a new, empty document instead of null when
                    // nothing is found, so BindInfantDetails then clears the infant fields.
                    var passportInfant = GetExistInfantPassport(passenger.PassengerKey);
                    BindInfantDetails(passportInfant);
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        }

        /// <summary>
        /// A document counts as present only when it has a non-empty number. Otherwise all infant
        /// fields are cleared, and the Submit caption is reset as well.
        /// </summary>
        public void BindInfantDetails(PassengerTravelDocument passport)
        {
            try
            {
                if (passport != null && !string.IsNullOrEmpty(passport.Number))
                {
                    InfantDocument = TravelDocuments.Find(o => o.Code == passport.DocTypeCode);
                    InfantDocNumber = passport.Number;
                    InfantCountryOfIssue = Countries.Find(o => o.Code == passport.IssuedByCode);
                    InfantIssuedDate = passport.IssuedDate;
                    InfantBirthCountry = Countries.Find(o => o.Code == passport.BirthCountry);
                    InfantExpiryDate = passport.ExpirationDate;
                    InfantNationality = Countries.Find(o => o.Code == passport.Nationality);
                    HasInfantPassport = true;
                }
                else
                {
                    InfantDocument = null;
                    InfantDocNumber = null;
                    InfantCountryOfIssue = null;
                    InfantIssuedDate = null;
                    InfantBirthCountry = null;
                    InfantExpiryDate = null;
                    InfantNationality = null;
                    HasInfantPassport = false;
                    // Because PopulateProperties calls this method last, a missing infant document
                    // resets the caption to Submit even after an adult passport has set it to
                    // Update.
                    SubmitUpdate = AppResources.BtnSubmit;
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        }

        #region Stored Data Code

        /// <summary>
        /// Loads the stored member documents. If any entry's name matches the current passenger, it
        /// shows the stored-details switch, and for a passenger who already has a passport it turns
        /// the switch on without overwriting the fields.
        /// </summary>
        private async void GetStoredDocument()
        {
            var getAllStoredDoc = await _goResourceService.GetAllDocumentMemberProfile();
            if (getAllStoredDoc.DidSucceed)
            {
                var getdata = getAllStoredDoc.ResponseObject;
                if (getdata.Count > 0)
                {
                    // Serializing to JSON and back gives ListGoMemberDocument its own copy of the
                    // objects, so later changes do not affect the service's response.
                    string jsonData = JsonConvert.SerializeObject(getdata);
                    var clonedData = JsonConvert.DeserializeObject<List<GoDocumentRequest>>(jsonData);
                    ListGoMemberDocument = clonedData; // equal list
                    if (ListGoMemberDocument?.Count > 0)
                    {
                        //get stored data and parse data based on the selected person's name
                        if (ListGoMemberDocument.Any(x => x?.name?.first?.ToLower() == Passenger?.Name?.First.ToLower() && x?.name?.last.ToLower() == Passenger?.Name?.Last.ToLower()))
                        {
                            DisplayStoredDetailsFeature = true;
                            // With a passport already bound, the switch is set on while
                            // AutoSelectedCheckbox is false, so IsSwitchToggled skips
                            // BindStoredData and the existing values stay.
                            if (HasPassport)
                            {
                                AutoSelectedCheckbox = false;
                                IsSwitchToggled = true;
                            }
                        }
                    }
                    else
                    {
                        // This branch runs only when the copied list is empty. When no name
                        // matches, DisplayStoredDetailsFeature keeps its previous value.
                        DisplayStoredDetailsFeature = false;
                    }
                }
            }
        }

        /// <summary>
        /// Copies the first stored document whose name matches the passenger into the adult fields.
        /// Countries and the document type are set through the index setters, so the selected
        /// objects update as well.
        /// </summary>
        public void BindStoredData()
        {
            var data = ListGoMemberDocument?.FirstOrDefault(x => x?.name?.first?.ToLower() == Passenger?.Name?.First.ToLower() && x?.name?.last.ToLower() == Passenger?.Name?.Last.ToLower());
            if (data != null)
            {
                DocNumber = data.number;

                //issuedDate
                try
                {
                    // The stored text must be month/day/four-digit year followed by a literal
                    // 00:00:00. If the issue date fails to parse, neither date is assigned; if
                    // only the expiry fails, the issue date is already set. Either failure shows
                    // the issue-date toast.
                    IssuedDate = DateTime.ParseExact(data.issuedDate, "MM/dd/yyyy 00:00:00", CultureInfo.InvariantCulture);
                    ExpiryDate = DateTime.ParseExact(data.expirationDate, "MM/dd/yyyy 00:00:00", CultureInfo.InvariantCulture);
                }
                catch (Exception ex)
                {
                    GoAppCenter.Instance.SendException(ex);
                    ToastManager.Instance.ShowToast(new Toast { Title = AppResources.IssueDateInvalid, Description = AppResources.IssueDateInvalidInfo });
                }

                //birthCountry
                SelectedBirthCountryIndex = Countries.IndexOf(Countries.FirstOrDefault(x => x.Code == data.birthCountry));

                //countryOfIssue
                SelectedCountryOfIssueIndex = Countries.IndexOf(Countries.FirstOrDefault(x => x.Code == data.issuedByCode));

                //nationality
                SelectedNationalityIndex = Countries.IndexOf(Countries.FirstOrDefault(x => x.Code == data.nationality));

                //documentType
                SelectedDocumentIndex = TravelDocuments.IndexOf(TravelDocuments.FirstOrDefault(x => x.Code == data.documentTypeCode));
            }
        }

        /// <summary>
        /// Resets the adult fields to the same defaults that SetIndexes uses when there is no
        /// document. The infant fields are left untouched.
        /// </summary>
        public void ClearStoredData()
        {
            //clear all fields
            IssuedDate = null;
            ExpiryDate = null;
            SelectedDocumentIndex = TravelDocuments?.Count > 0 ? TravelDocuments.FindIndex(t => t.Code == "P") : -1;
            SelectedNationalityIndex = -1;
            SelectedCountryOfIssueIndex = -1;
            SelectedBirthCountryIndex = -1;
            DocNumber = string.Empty;
        }

        #endregion Stored Data Code

        /// <summary>
        /// Handles the submit command. It validates the form, writes the form into the booking
        /// model, sets the nationality if needed, adds or edits the adult document, adds the infant
        /// document, then shows the outcome and logs it. IsBusy is cleared on every return path.
        /// </summary>
        private async void TravelDocumentSubmit()
        {
            IsBusy = true;
            // When validation fails, no model or service changes happen; CanSubmit has already
            // shown any toast.
            if (!CanSubmit())
            {
                IsBusy = false;
                return;
            }

            bool InfantApi = true;
            // Runs before any service call, so the booking model already holds the edited adult
            // and infant documents when those calls are made.
            UpdateTravelDocument();
            Result resultInfant = new Result();
            try
            {
                // The nationality call is made only when CheckAndAssignNationlityPassenger has
                // just filled in an empty nationality in the passenger model.
                if (CheckAndAssignNationlityPassenger(Passenger?.PassengerKey ?? string.Empty, Countries[SelectedNationalityIndex]?.Code ?? string.Empty))
                {
                    var nationalityResult = await GoPasssengerService.GoInstance.AddPassengerNationality(Passenger.PassengerKey);
                    // A network problem stops the submission here, after the model has been
                    // updated but before any document call is made.
                    if (nationalityResult?.IsNetworkProblem == true)
                    {
                        ToastManager.Instance.ShowToast(new Toast
                        {
                            Type = Plugin.Toasts.ToastNotificationType.Warning,
                            Title = AppResources.Warning,
                            Description = AppResources.ThereIsNoActiveNetwork
                        });
                        IsBusy = false;
                        return;
                    }
                    if (nationalityResult?.DidSucceed == false)
                    {
                        ToastManager.Instance.ShowToast(new Toast
                        {
                            Type = Plugin.Toasts.ToastNotificationType.Error,
                            Title = AppResources.Error,
                            Description = "Unable to update the document. Please try again"
                        });
                        CheckinException(nationalityResult, "Issue in adding nationality to " + Passenger?.FullName);
                        IsBusy = false;
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                IsBusy = false;
                return;
            }

            Result result = new Result();
            // Without a passport on record, the adult document is added; otherwise it is edited.
            // In both paths, a failed infant call sets InfantApi to false.
            if (!HasPassport)
            {
                //add travel doc
                result = await GoPasssengerService.GoInstance.AddTravelDocument(Passenger.PassengerKey);

                if (HasInfant)
                {
                    resultInfant = await GoPasssengerService.GoInstance.AddInfantTravelDocument(Passenger.PassengerKey);
                    if (resultInfant?.DidSucceed == false)
                    {
                        InfantApi = false;
                        CheckinException(resultInfant, "Issue in adding the new infant travel document");
                    }
                }

                // HasPassport becomes true only when both the adult and the infant calls succeed,
                // so the next submit takes the edit path only after a full success.
                HasPassport = result?.DidSucceed == true && InfantApi;
                SubmitUpdate = result?.DidSucceed == true && InfantApi ? AppResources.BtnUpdate : AppResources.BtnSubmit;

                //if parent & child travel document added succesfully
                if (result?.DidSucceed == true && InfantApi)
                {
                    // After a full success, the passenger is recorded as having a document, and a
                    // message goes to listeners for the id verification scanner page.
                    CheckInManager.Instance.PassengerKeys.Add(Passenger.PassengerKey);
                    CheckInManager.Instance.PassengersWithoutDocument.Remove(Passenger.PassengerKey);

                    //message for id verification scanner page
                    MessagingCenterWrapper.SendOnMainThread(this, "Travel_Document_Added");
                }
                else
                {
                    CheckinException(result, "Issue in adding the new travel document");
                }
            }
            else
            {
                // The edit path still uses the add call for the infant document.
                result = await PassengerService.Instance.EditTravelDocument(Passenger.PassengerKey);
                if (HasInfant)
                {
                    resultInfant = await GoPasssengerService.GoInstance.AddInfantTravelDocument(Passenger.PassengerKey);
                    if (resultInfant?.DidSucceed == false)
                    {
                        InfantApi = false;
                        CheckinException(resultInfant, "Issue in adding the new infant travel document");
                    }
                }
            }

            IsBusy = false;
            // The success toast requires both the adult and the infant result. Its text depends on
            // HasPassport's current value, which the add path has already updated.
            if (result?.DidSucceed == true && InfantApi)
            {
                ToastManager.Instance.ShowToast(new Toast
                {
                    Description = !HasPassport ? AppResources.TravelDocumentAdded : AppResources.TravelDocumentUpdated,
                    Type = Plugin.Toasts.ToastNotificationType.Success,
                    Title = AppResources.SuccessText
                });

                // Logs the passport-details check-in step as done; CheckinLogCalled saves the flag
                // only if the service call succeeds.
                CheckinLogCalled("yes");
            }
            else
            {
                // The error toast is built from the adult result, even when only the infant call
                // failed.
                CheckinException(result, "Issue in adding the travel document");
                ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(result));
            }
        }

        #region Infant Changes

        /// <summary>
        /// Runs the adult expiry checks first and then the remaining checks. Each failure stops at
        /// the first problem, and most show their own toast.
        /// </summary>
        private bool CanSubmit()
        {
            if (ExpiryDate == null)
            {
                ToastManager.Instance.ShowToast(new Toast
                {
                    Description = AppResources.CompleteAllFieldsErrorMessage,
                    Title = AppResources.TravelDocumentText
                });
                return false;
            }

            // Expiry is compared with the date part of the last segment's scheduled arrival, so an
            // expiry on that same day passes and an expiry one day earlier fails.
            if (ExpiryDate != null && ExpiryDate < Journey.Segments.Items[Journey.Segments.Items.Count - 1].Sta.Date)
            {
                ToastManager.Instance.ShowToast(new Toast { Title = AppResources.ExpiryDateInvalid, Description = AppResources.ExpiryDateInvalidInfo });
                return false;
            }

            if (!CanSubmitIssueDateAndOtherFields())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Checks the issue date, the required adult fields, and the adult date of birth, then runs
        /// the same checks for the infant when there is one.
        /// </summary>
        private bool CanSubmitIssueDateAndOtherFields()
        {
            // A missing issue date fails without a toast.
            if (IssuedDate == null)
            {
                return false;
            }
            // An issue date of today passes; only dates after today are rejected.
            if (IssuedDate != null && IssuedDate > System.DateTime.Today)
            {
                ToastManager.Instance.ShowToast(new Toast { Title = AppResources.IssueDateInvalid, Description = AppResources.IssueDateInvalidInfo });
                return false;
            }
            if (Document == null ||
                string.IsNullOrWhiteSpace(DocNumber) ||
                CountryOfIssue == null ||
                BirthCountry == null ||
                Nationality == null)
            {
                ToastManager.Instance.ShowToast(new Toast { Title = AppResources.TravelDocumentDetails, Description = AppResources.TravelDocumentDetailsInfo });
                return false;
            }

            // A round trip is checked against the return date and a one-way trip against the
            // departure date. If reading the booking throws, the exception is reported and the
            // check counts as passed.
            try
            {
                DateTime? departs;
                if (BookingManager.Instance.Booking.IsRoundTrip)
                {
                    departs = BookingManager.Instance.Booking.ReturnDate;
                }
                else
                {
                    departs = BookingManager.Instance.Booking.DepartureDate;
                }
                // departs is nullable, so a null date makes the comparison false and the check
                // passes.
                if (DateOfBirth > departs)
                {
                    ToastManager.Instance.ShowToast(new Toast
                    {
                        Title = "Date of birth",
                        Description = "Invalid date of birth. date of birth should be less than depature date"
                    });
                    return false;
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
            // for Infant
            try
            {
                if (HasInfant)
                {
                    if (InfantExpiryDate == null)
                    {
                        ToastManager.Instance.ShowToast(new Toast
                        {
                            Description = AppResources.CompleteAllFieldsErrorMessage,
                            Title = AppResources.TravelDocumentText
                        });
                        return false;
                    }

                    if (InfantExpiryDate != null && InfantExpiryDate < Journey.Segments.Items[Journey.Segments.Items.Count - 1].Sta.Date)
                    {
                        ToastManager.Instance.ShowToast(new Toast { Title = AppResources.ExpiryDateInvalid, Description = AppResources.ExpiryDateInvalidInfo });
                        return false;
                    }

                    if (InfantIssuedDate == null)
                    {
                        return false;
                    }
                    if (InfantIssuedDate != null && InfantIssuedDate > System.DateTime.Today)
                    {
                        ToastManager.Instance.ShowToast(new Toast { Title = AppResources.IssueDateInvalid, Description = AppResources.IssueDateInvalidInfo });
                        return false;
                    }
                    if (InfantDocument == null ||
                        string.IsNullOrWhiteSpace(InfantDocNumber) ||
                        InfantCountryOfIssue == null ||
                        InfantBirthCountry == null ||
                        InfantNationality == null)
                    {
                        ToastManager.Instance.ShowToast(new Toast { Title = AppResources.TravelDocumentDetails, Description = AppResources.TravelDocumentDetailsInfo });
                        return false;
                    }

                    // Adult and infant document numbers may not be equal. The comparison is exact,
                    // so numbers that differ only in case pass.
                    if (InfantDocNumber == DocNumber)
                    {
                        ToastManager.Instance.ShowToast(new Toast { Title = AppResources.TravelDocumentDetails, Description = "Adult and Infant document shouldn't be same" });
                        return false;
                    }

                    try
                    {
                        DateTime? searchDate;
                        if (BookingManager.Instance.Booking.IsRoundTrip)
                        {
                            searchDate = BookingManager.Instance.Booking.ReturnDate;
                        }
                        else
                        {
                            searchDate = BookingManager.Instance.Booking.DepartureDate;
                        }
                        if (InfantDateOfBirth > searchDate)
                        {
                            ToastManager.Instance.ShowToast(new Toast
                            {
                                Title = "Date of birth",
                                Description = "Invalid date of birth. date of birth should be less than depature date"
                            });
                            return false;
                        }
                    }
                    catch (Exception ex)
                    {
                        GoAppCenter.Instance.SendException(ex);
                    }
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }

            return true;
        }

        /// <summary>
        /// Finds the current passenger in BookingManager's passenger model by key. It either
        /// appends a new passport document marked NeedSpace, or overwrites the first passport
        /// document and marks it Update. It then does the same for the infant and stops at the
        /// first matching passenger.
        /// </summary>
        private void UpdateTravelDocument()
        {
            List<Passenger> passengers = BookingManager.Instance.PassengersModel.Passengers;
            for (int i = 0; i < passengers.Count; i++)
            {
                if (passengers[i].PassengerKey == Passenger.PassengerKey)
                {
                    List<PassengerTravelDocument> travelDocuments = passengers[i].TravelDocuments.Items;
                    if (!travelDocuments.Any(x => x.DocTypeCode == TravelDocumentTypeCodes.PassportCode))
                    {
                        // A new document is filled from the form, then given the passenger's name,
                        // key, and gender, and added to the model's list in place.
                        PassengerTravelDocument paxTravelDocument = UpdateTravelDocument(new PassengerTravelDocument());
                        paxTravelDocument.Name = passengers[i].Name;
                        paxTravelDocument.PassengerNumber = passengers[i].PassengerKey.ToString();
                        paxTravelDocument.Gender = passengers[i].Info.Gender;
                        paxTravelDocument.DocTypeCode = SelectedDocTypeCode;
                        BookingManager.Instance.PassengersModel.Passengers[i].ActionStatusCode = ActionStatusCodes.NeedSpace;
                        BookingManager.Instance.PassengersModel.Passengers[i].TravelDocuments.Items.Add(paxTravelDocument);
                        // Update same to Update to Infant here

                        try
                        {
                            if (HasInfant)
                            {
                                // The infant branch follows the same add-or-update rule as the
                                // adult branch. An exception here, such as from an infant record
                                // with a null gender calling Gender.Value, is reported, and the
                                // adult document change stays in place.
                                var travelDocumentsIn = passengers[i].Infant.TravelDocuments.Items;
                                // Infant documents use the same rule as the adult ones: append
                                // with NeedSpace when the list holds no passport, or update the
                                // first passport with Update.
                                if (travelDocumentsIn != null && !travelDocumentsIn.Any(x => x.DocTypeCode == TravelDocumentTypeCodes.PassportCode))
                                {
                                    PassengerTravelDocument paxTravelDocumentIn = UpdateInfantTravelDocument(new PassengerTravelDocument());
                                    paxTravelDocumentIn.Name = passengers[i]?.Infant?.Name;
                                    paxTravelDocumentIn.PassengerNumber = passengers[i]?.PassengerKey;
                                    paxTravelDocumentIn.Gender = passengers[i].Infant.Gender.Value;
                                    paxTravelDocumentIn.DocTypeCode = InfantSelectedDocTypeCode;
                                    BookingManager.Instance.PassengersModel.Passengers[i].Infant.ActionStatusCode = ActionStatusCodes.NeedSpace;
                                    BookingManager.Instance.PassengersModel.Passengers[i].Infant.TravelDocuments.Items.Add(paxTravelDocumentIn);
                                }
                                else if (travelDocumentsIn != null && travelDocumentsIn?.Count > 0)
                                {
                                    if (travelDocumentsIn.Any(x => x.DocTypeCode == TravelDocumentTypeCodes.PassportCode))
                                    {
                                        var data = travelDocumentsIn.FirstOrDefault(x => x.DocTypeCode == TravelDocumentTypeCodes.PassportCode);

                                        if (data != null)
                                        {
                                            // indx is the position of the same first passport
                                            // document as data, so the updated object replaces it
                                            // in its own slot.
                                            var indx = travelDocumentsIn.IndexOf(travelDocumentsIn.FirstOrDefault(x => x.DocTypeCode == TravelDocumentTypeCodes.PassportCode));
                                            PassengerTravelDocument updatedItem = UpdateInfantTravelDocument(data);
                                            BookingManager.Instance.PassengersModel.Passengers[i].Infant.ActionStatusCode = ActionStatusCodes.Update;
                                            BookingManager.Instance.PassengersModel.Passengers[i].Infant.TravelDocuments.Items[indx] = updatedItem;
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            GoAppCenter.Instance.SendException(ex);
                        }
                        return;
                    }

                    // Only the first passport document is updated, because the method returns
                    // right after it.
                    for (int j = 0; j < travelDocuments.Count; j++)
                    {
                        if (travelDocuments[j].DocTypeCode == TravelDocumentTypeCodes.PassportCode)
                        {
                            PassengerTravelDocument paxTravelDocument = UpdateTravelDocument(BookingManager.Instance.PassengersModel.Passengers[i].TravelDocuments.Items[j]);
                            BookingManager.Instance.PassengersModel.Passengers[i].ActionStatusCode = ActionStatusCodes.Update;
                            BookingManager.Instance.PassengersModel.Passengers[i].TravelDocuments.Items[j] = paxTravelDocument;
                            try
                            {
                                if (HasInfant)
                                {
                                    var travelDocumentsIn = passengers[i].Infant.TravelDocuments.Items;
                                    if (travelDocumentsIn != null && !travelDocumentsIn.Any(x => x.DocTypeCode == TravelDocumentTypeCodes.PassportCode))
                                    {
                                        PassengerTravelDocument paxTravelDocumentIn = UpdateInfantTravelDocument(new PassengerTravelDocument());
                                        paxTravelDocumentIn.Name = passengers[i]?.Infant?.Name;
                                        paxTravelDocumentIn.PassengerNumber = passengers[i]?.PassengerKey;
                                        paxTravelDocumentIn.Gender = passengers[i].Infant.Gender.Value;
                                        paxTravelDocumentIn.DocTypeCode = InfantSelectedDocTypeCode;
                                        BookingManager.Instance.PassengersModel.Passengers[i].Infant.ActionStatusCode = ActionStatusCodes.NeedSpace;
                                        BookingManager.Instance.PassengersModel.Passengers[i].Infant.TravelDocuments.Items.Add(paxTravelDocumentIn);
                                    }
                                    else if (travelDocumentsIn != null && travelDocumentsIn?.Count > 0)
                                    {
                                        if (travelDocumentsIn.Any(x => x.DocTypeCode == TravelDocumentTypeCodes.PassportCode))
                                        {
                                            var data = travelDocumentsIn.FirstOrDefault(x => x.DocTypeCode == TravelDocumentTypeCodes.PassportCode);

                                            if (data != null)
                                            {
                                                var indx = travelDocumentsIn.IndexOf(travelDocumentsIn.FirstOrDefault(x => x.DocTypeCode == TravelDocumentTypeCodes.PassportCode));
                                                PassengerTravelDocument updatedItem = UpdateInfantTravelDocument(data);
                                                BookingManager.Instance.PassengersModel.Passengers[i].Infant.ActionStatusCode = ActionStatusCodes.Update;
                                                BookingManager.Instance.PassengersModel.Passengers[i].Infant.TravelDocuments.Items[indx] = updatedItem;
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                GoAppCenter.Instance.SendException(ex);
                            }
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills the given document from the adult form in place and returns the same object. A
        /// negative country index throws ArgumentOutOfRangeException from the list indexer.
        /// </summary>
        private PassengerTravelDocument UpdateTravelDocument(PassengerTravelDocument paxTravelDocument)
        {
            paxTravelDocument.DocTypeCode = SelectedDocTypeCode;
            paxTravelDocument.Number = DocNumber;
            paxTravelDocument.IssuedByCode = Countries[SelectedCountryOfIssueIndex].Code;
            paxTravelDocument.IssuedDate = IssuedDate;
            paxTravelDocument.BirthCountry = Countries[SelectedBirthCountryIndex].Code;
            paxTravelDocument.ExpirationDate = ExpiryDate;
            paxTravelDocument.Nationality = Countries[SelectedNationalityIndex].Code;
            paxTravelDocument.DateOfBirth = DateOfBirth;
            return paxTravelDocument;
        }

        /// <summary>
        /// Same as the adult version, but reads the infant fields and also sets DocumentTypeCode.
        /// An infant country index of -1 throws in the same way.
        /// </summary>
        private PassengerTravelDocument UpdateInfantTravelDocument(PassengerTravelDocument paxTravelDocument)
        {
            paxTravelDocument.DocTypeCode = InfantSelectedDocTypeCode;
            paxTravelDocument.DocumentTypeCode = InfantSelectedDocTypeCode;
            paxTravelDocument.Number = InfantDocNumber;
            paxTravelDocument.IssuedByCode = Countries[InfantSelectedCountryOfIssueIndex].Code;
            paxTravelDocument.IssuedDate = InfantIssuedDate;
            paxTravelDocument.BirthCountry = Countries[InfantSelectedBirthCountryIndex].Code;
            paxTravelDocument.ExpirationDate = InfantExpiryDate;
            paxTravelDocument.Nationality = Countries[InfantSelectedNationalityIndex].Code;
            paxTravelDocument.DateOfBirth = InfantDateOfBirth;
            return paxTravelDocument;
        }

        #endregion Infant Changes

        /// <summary>
        /// Sets the date-of-birth picker bounds from the passenger's type code and the last
        /// check-in journey's date. After 600 ms, it loads the stored birth dates into the pickers.
        /// The method is async void with no await, so it runs to the end synchronously.
        /// </summary>
        public async void SetMinMaxDateOfBirth()
        {
            try
            {
                if (Passenger != null)
                {
                    if (BookingManager.Instance?.Passengers?.Any(x => x.Key == Passenger?.PassengerKey) == true)
                    {
                        var passenger = BookingManager.Instance.Passengers.FirstOrDefault(x => x.Key == (Passenger.PassengerKey));
                        if (passenger.Value != null && !string.IsNullOrEmpty(passenger.Value.TypeCode))
                        {
                            DateTime searchDate;
                            DateTime arrivalDate;

                            if (BookingManager.Instance.Booking.IsRoundTrip)
                            {
                                searchDate = BookingManager.Instance.Booking.ReturnDate;
                            }
                            else
                            {
                                searchDate = BookingManager.Instance.Booking.DepartureDate;
                            }

                            try
                            {
                                // The date of the last check-in journey is used. If
                                // CheckInJourneys is null or empty, the trip's return or departure
                                // date is used instead.
                                arrivalDate = BookingManager.Instance.BookingDetail.CheckInJourneys?.LastOrDefault()?.DepartureDate.Date ?? searchDate;
                            }
                            catch (Exception ex)
                            {
                                GoAppCenter.Instance.SendException(ex);
                                arrivalDate = BookingManager.Instance.Booking.IsRoundTrip ? BookingManager.Instance.Booking.ReturnDate : BookingManager.Instance.Booking.DepartureDate;
                            }

                            // For a date D, ADT gives the range D minus 100 years to D minus 12
                            // years. CHD gives D minus 12 years plus 2 days to D minus 2 years
                            // plus 1 day. INF gives D minus 2 years to D minus 1 day. Any other
                            // code gives D minus 100 years to D minus 12 years plus 1 day.
                            switch (passenger.Value.TypeCode)
                            {
                                case "ADT":
                                    MinDateOfBirth = arrivalDate.Date.AddYears(-100);
                                    MaxDateOfBirth = arrivalDate.Date.AddYears(-12);
                                    // Infant bounds are set only for an adult with an infant: the
                                    // infant must be between 14 days and 2 years old on date D.
                                    if (HasInfant)
                                    {
                                        InfantMinDateOfBirth = arrivalDate.Date.AddYears(-2);
                                        InfantMaxDateOfBirth = arrivalDate.Date.AddDays(-14);
                                    }
                                    break;

                                case "CHD":
                                    MinDateOfBirth = arrivalDate.Date.AddYears(-12).AddDays(2);
                                    MaxDateOfBirth = arrivalDate.Date.AddYears(-2).AddDays(1);
                                    break;

                                case "INF":
                                    MinDateOfBirth = arrivalDate.Date.AddYears(-2);
                                    MaxDateOfBirth = arrivalDate.Date.AddDays(-1);
                                    break;

                                default:
                                    MinDateOfBirth = arrivalDate.Date.AddYears(-100);
                                    MaxDateOfBirth = arrivalDate.Date.AddYears(-12).AddDays(1);
                                    break;
                            }
                        }
                    }

                    //set birthday
                    Device.StartTimer(TimeSpan.FromMilliseconds(600), () =>
                        {
                            try
                            {
                                DateOfBirth = (DateTime)Passenger.DateOfBirth;
                                if (HasInfant)
                                {
                                    InfantDateOfBirth = (DateTime)InfantPassenger.DateOfBirth;
                                }
                            }
                            catch (Exception ex)
                            {
                                GoAppCenter.Instance.SendException(ex);
                            }
                            return false;
                        });
                }
            }
            catch (Exception ex)
            {
                // If the bound calculation throws, fixed bounds relative to the current time are
                // used instead.
                GoAppCenter.Instance.SendException(ex);
                MinDateOfBirth = DateTime.Now.AddDays(-30);
                MaxDateOfBirth = DateTime.Now.AddYears(-100);
                InfantMinDateOfBirth = DateTime.Now.AddYears(-2);
                InfantMaxDateOfBirth = DateTime.Now.AddDays(-14);
            }
        }

        /// <summary>
        /// Returns true only when it has just written CountryCode into both the nationality and the
        /// residence country of the passenger-model entry whose key matches. It returns false when
        /// either argument is empty, when the booking passenger already has a nationality, or when
        /// the model entry or its Info is missing.
        /// </summary>
        public bool CheckAndAssignNationlityPassenger(string Paxkey, string CountryCode)
        {
            try
            {
                if (!string.IsNullOrEmpty(Paxkey) && !string.IsNullOrEmpty(CountryCode))
                {
                    var data = BookingManager.Instance?.Passengers?.FirstOrDefault(x => x.Key == Paxkey);
                    if (data != null)
                    {
                        var passenger = data.Value.Value;

                        // A nationality already on the booking passenger means no update and no
                        // nationality call.
                        if (passenger != null && passenger.Info != null && !string.IsNullOrEmpty(passenger.Info.Nationality) && !string.IsNullOrEmpty(passenger.Info.Nationality))
                        {
                            return false;
                        }
                        else
                        {
                            var addData = BookingManager.Instance?.PassengersModel?.Passengers?.FirstOrDefault(x => x.PassengerKey == Paxkey);
                            if (addData != null)
                            {
                                if (addData?.Info != null)
                                {
                                    // The model entry is changed only when its nationality is
                                    // null, empty, or whitespace, so an existing value is never
                                    // overwritten.
                                    if (string.IsNullOrEmpty(addData.Info?.Nationality) || string.IsNullOrWhiteSpace(addData?.Info?.Nationality))
                                    {
                                        addData.Info.Nationality = CountryCode;
                                        addData.Info.ResidentCountry = CountryCode;
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
            return false;
        }

        /// <summary>
        /// get Exist Infant travel document
        /// </summary>
        /// <param name="Paxkey"></param>
        /// <returns></returns>
        public PassengerTravelDocument GetExistInfantPassport(string Paxkey)
        {
            try
            {
                // The passenger model is searched first. If it has no infant passport, the
                // booking's passenger record is checked, and a passport found there is appended to
                // the model's infant list before being returned.
                if (!string.IsNullOrEmpty(Paxkey))
                {
                    var passenger = BookingManager.Instance?.PassengersModel?.Passengers?.FirstOrDefault(x => x.PassengerKey == Paxkey);
                    if (passenger != null && passenger.Infant != null)
                    {
                        if (passenger.Infant?.TravelDocuments?.Items?.Any(x => x.DocTypeCode == TravelDocumentTypeCodes.PassportCode) == true)
                        {
                            var data = passenger.Infant.TravelDocuments.Items.FirstOrDefault(x => x.DocTypeCode == TravelDocumentTypeCodes.PassportCode);
                            if (data != null)
                            {
                                return data;
                            }
                            // Returns an empty document rather than null, which callers such as
                            // BindInfantDetails treat as no document.
                            return new PassengerTravelDocument();
                        }
                    }

                    var bookingPassenger = BookingManager.Instance.Passengers.FirstOrDefault(x => x.Key == Paxkey);
                    if (bookingPassenger.Value != null && bookingPassenger.Value.Infant != null)
                    {
                        var infant = bookingPassenger.Value.Infant;
                        if (infant != null && infant.TravelDocuments?.Any(x => x.DocTypeCode == TravelDocumentTypeCodes.PassportCode) == true)
                        {
                            var response = infant.TravelDocuments.Where(x => x.DocTypeCode == TravelDocumentTypeCodes.PassportCode).FirstOrDefault();
                            if (response != null)
                            {
                                // The booking document object itself is added to the model's list,
                                // so the next call finds it in the first branch.
                                passenger.Infant.TravelDocuments.Items.Add(response);
                                return response;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
            // This fallback, like the catch above, gives callers an empty document rather than
            // null.
            return new PassengerTravelDocument();
        }

        #region check and submit log

        /// <summary>
        /// Reports the passport-details check-in step with the given status. Only a successful
        /// response sets IsPassportDetails, which becomes true only for the status "yes".
        /// </summary>
        public async void CheckinLogCalled(string status)
        {
            try
            {
                var result = await DependencyService.Get<IGoResourceService>().UpdateCheckinDetails(CheckinLogStatus.PassportDetails.ToString(), status);
                if (result?.DidSucceed ?? false)
                {
                    SaveCheckinModel.Instance.IsPassportDetails = status == "yes";
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        }

        /// <summary>
        /// Does nothing unless a check-in record id greater than zero exists. Otherwise it builds
        /// the exception record through ParseException before the service call sends it.
        /// </summary>
        public async void CheckinException(Result ExceptionResult, string Situation, bool ResultObject = true)
        {
            try
            {
                if (SaveCheckinModel.Instance?.pnrCheckIn_ID > 0)
                {
                    ParseException(ExceptionResult, Situation, ResultObject);
                    await DependencyService.Get<IGoResourceService>().CheckinException();
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        }

        public void ParseException(Result ExceptionResult, string Situation, bool ResultObject)
        {
            try
            {
                string message = "";
                if (ResultObject)
                {
                    // isValidationError is true only when ErrorType equals "validation", ignoring
                    // case. A null or empty ErrorType counts as a non-validation error.
                    bool isValidationError = !(string.IsNullOrEmpty(ExceptionResult.ErrorType) || !ExceptionResult.ErrorType.Equals("validation", StringComparison.OrdinalIgnoreCase));
                    // For example, a validation error gives "Validation Error  Message: " followed
                    // by OriginalMessage, and error code 42 gives "Code: 42 Message: " followed by
                    // ErrorMessage.
                    message = (isValidationError ? "Validation Error " : "Code: " + ExceptionResult.ErrorCode) + " Message: " + (isValidationError ? ExceptionResult.OriginalMessage : ExceptionResult.ErrorMessage);
                }
                else
                {
                    message = Situation;
                    // Without a result object, the situation text becomes the message and the
                    // details read "Internal issue".
                    Situation = "Internal issue";
                }
                SaveCheckinModel.Instance.CheckinException = new SaveCheckinException()
                {
                    pnR_CheckinId = SaveCheckinModel.Instance.pnrCheckIn_ID,
                    page = "Travel Document Page",
                    details = Situation,
                    exceptionMessage = message
                };
            }
            catch
            {
                // If building the message throws, for example because ExceptionResult is null, a
                // record with a fixed message is stored, so a record is still saved.
                SaveCheckinModel.Instance.CheckinException = new SaveCheckinException()
                {
                    pnR_CheckinId = SaveCheckinModel.Instance.pnrCheckIn_ID,
                    page = "Travel Document Page",
                    details = Situation,
                    exceptionMessage = "Unable to parse the exception details"
                };
            }
        }

        #endregion check and submit log
    }
}
