/*
 * Backs a travel document form in two modes. In check-in mode it shows a booking passenger's
 * passport and submits it through PassengerService. In member mode it adds or edits one of the
 * signed-in user's stored documents through UserManager. Init must run first: it loads the country
 * and document-type lists and creates the commands. SetPassenger or SetSelectedTravelDocumentIndex
 * then fill the form, and SetIndexes turns the chosen objects into picker positions. On submit the
 * form is validated, copied into the booking model or a UserManager update item, and sent, with
 * toasts reporting the outcome and messaging or navigation taking the user back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using static MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Constants;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using MelnoRia.Services.DllCode.MobileServiceAbstractions.Enumerations;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers;
using MelnoRia.Services.DllCode.ViewAbstractions;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels
{
    public class TravelDocumentViewModel : BaseViewModel, ITravelDocumentViewModel
    {
        private Country _birthCountry;
        private string _cancelUpdate;
        private List<Country> _countries;
        private Country _countryOfIssue;
        private string _docNumber;
        private TravelDocument _document;
        private DateTime? _expiryDate;
        private bool _hasPassport;
        private bool _isDefaultDocument;
        private bool _isDocumentAdd;
        private DateTime? _issuedDate;
        private Journey _journey;
        private Country _nationality;
        private Passenger _passenger;
        private int _selectedBirthCountryIndex;
        private int _selectedCountryOfIssueIndex;
        private int _selectedDocumentIndex;
        /// <summary>
        /// Position in the profile's stored travel documents being edited; a negative value means a
        /// new document is being added.
        /// </summary>
        private int _selectedMemberTravelDocumentIndex;
        private int _selectedNationalityIndex;
        private bool _showDefaultDocument;
        private string _submitUpdate;
        private List<TravelDocument> _travelDocuments;
        private ICommand _continueButtonCommand;

        public virtual List<Country> Countries
        {
            get => _countries;
            set => SetObservableProperty(ref _countries, value);
        }

        public virtual List<TravelDocument> TravelDocuments
        {
            get => _travelDocuments;
            set => SetObservableProperty(ref _travelDocuments, value);
        }

        public virtual Passenger Passenger
        {
            get => _passenger;
            set => SetObservableProperty(ref _passenger, value);
        }

        /// <summary>
        /// Unlike the other properties, this setter raises no change notification; Journey is read
        /// only by CanSubmit for the expiry check.
        /// </summary>
        public virtual Journey Journey
        {
            get => _journey;
            set => _journey = value;
        }

        public virtual TravelDocument Document
        {
            get => _document;
            set => SetObservableProperty(ref _document, value);
        }

        public virtual string DocNumber
        {
            get => _docNumber;
            set => SetObservableProperty(ref _docNumber, value);
        }

        public virtual Country CountryOfIssue
        {
            get => _countryOfIssue;
            set => SetObservableProperty(ref _countryOfIssue, value);
        }

        public virtual DateTime? IssuedDate
        {
            get => _issuedDate;
            set => SetObservableProperty(ref _issuedDate, value);
        }

        public virtual Country BirthCountry
        {
            get => _birthCountry;
            set => SetObservableProperty(ref _birthCountry, value);
        }

        public virtual DateTime? ExpiryDate
        {
            get => _expiryDate;
            set => SetObservableProperty(ref _expiryDate, value);
        }

        public virtual Country Nationality
        {
            get => _nationality;
            set => SetObservableProperty(ref _nationality, value);
        }

        public virtual bool IsDocumentAdd
        {
            get => _isDocumentAdd;
            set => SetObservableProperty(ref _isDocumentAdd, value);
        }

        public virtual bool HasPassport
        {
            get => _hasPassport;
            set => SetObservableProperty(ref _hasPassport, value);
        }

        public virtual bool IsDefaultDocument
        {
            get => _isDefaultDocument;
            set => SetObservableProperty(ref _isDefaultDocument, value);
        }

        public virtual bool ShowDefaultDocument
        {
            get => _showDefaultDocument;
            set => SetObservableProperty(ref _showDefaultDocument, value);
        }

        public virtual string SubmitUpdate
        {
            get => _submitUpdate;
            set => SetObservableProperty(ref _submitUpdate, value);
        }

        public virtual string CancelUpdate
        {
            get => _cancelUpdate;
            set => SetObservableProperty(ref _cancelUpdate, value);
        }

        /// <summary>
        /// Each Selected*Index setter stores the index and then looks up the matching list item, so
        /// any negative value clears the linked object. A non-negative value must lie inside
        /// TravelDocuments or Countries, because it is used as a direct list index.
        /// </summary>
        public virtual int SelectedDocumentIndex
        {
            get => _selectedDocumentIndex;
            set
            {
                SetObservableProperty(ref _selectedDocumentIndex, value);
                Document = value < 0 ? null : TravelDocuments[value];
            }
        }

        public virtual int SelectedCountryOfIssueIndex
        {
            get => _selectedCountryOfIssueIndex;
            set
            {
                SetObservableProperty(ref _selectedCountryOfIssueIndex, value);
                CountryOfIssue = value < 0 ? null : Countries[value];
            }
        }

        public virtual int SelectedBirthCountryIndex
        {
            get => _selectedBirthCountryIndex;
            set
            {
                SetObservableProperty(ref _selectedBirthCountryIndex, value);
                BirthCountry = value < 0 ? null : Countries[value];
            }
        }

        public virtual int SelectedNationalityIndex
        {
            get => _selectedNationalityIndex;
            set
            {
                SetObservableProperty(ref _selectedNationalityIndex, value);
                Nationality = value < 0 ? null : Countries[value];
            }
        }

        public virtual int SelectedMemberTravelDocumentIndex
        {
            get => _selectedMemberTravelDocumentIndex;
            set => SetObservableProperty(ref _selectedMemberTravelDocumentIndex, value);
        }

        /// <summary>
        /// Holds the profile document's Key when editing and an empty string when adding;
        /// UpdateMemberTravelDocument copies it only on edit.
        /// </summary>
        public virtual string Key { get; set; }

        /// <summary>
        /// ElementAtOrDefault returns null for -1 or an index past the end, so an unselected or
        /// missing document type yields an empty string instead of throwing.
        /// </summary>
        public virtual string SelectedDocTypeCode => TravelDocuments?.ElementAtOrDefault(SelectedDocumentIndex)?.Code ?? string.Empty;

        public virtual ICommand ContinueButtonCommand
        {
            get => _continueButtonCommand;
            set => SetObservableProperty(ref _continueButtonCommand, value);
        }

        /// <summary>
        /// Created in Init, so this and the next command stay null until Init has run.
        /// </summary>
        public virtual ICommand TravelDocumentSubmitCommand { get; private set; }

        public virtual ICommand TravelMemberDocumentSubmitCommand { get; private set; }

        public virtual IMemberTravelDocumentPage View { get; set; }

        public TravelDocumentViewModel() : base(false, false)
        {
        }

        /// <summary>
        /// Check-in entry point; any argument that is not a Passenger is ignored.
        /// PopulateProperties must run before SetIndexes, because SetIndexes derives picker
        /// positions from the Document and country objects that PopulateProperties has just set.
        /// </summary>
        public virtual void SetPassenger(object passenger)
        {
            if (passenger is Passenger travellingPassenger)
            {
                Title = AppResources.CheckInHeader;
                Passenger = travellingPassenger;
                // Journey comes from the check-in session, and CanSubmit later compares the expiry
                // date against its last segment.
                Journey = CheckInManager.Instance.Journey;
                PopulateProperties(travellingPassenger);
                SetIndexes();
                ShowDefaultDocument = false;
            }
        }

        /// <summary>
        /// The edit path of PopulateProperties looks values up in TravelDocuments and Countries, so
        /// those lists must already be loaded when a non-negative index is passed here.
        /// </summary>
        public TravelDocumentViewModel(int selectedIndex) : base(false, false)
        {
            SetSelectedTravelDocumentIndex(selectedIndex);
        }

        /// <summary>
        /// Member entry point: a negative index puts the form in add mode with add labels, while
        /// any other index loads that stored document for editing. The default-document switch is
        /// shown only in this mode.
        /// </summary>
        public virtual void SetSelectedTravelDocumentIndex(int selectedIndex)
        {
            SelectedMemberTravelDocumentIndex = selectedIndex;
            Title = SelectedMemberTravelDocumentIndex < 0 ? AppResources.AddNewDocument : AppResources.EditDocument;
            SubmitUpdate = SelectedMemberTravelDocumentIndex < 0 ? AppResources.BtnAdd : AppResources.BtnUpdate;
            PopulateProperties();
            SetIndexes();
            ShowDefaultDocument = true;
        }

        public override void Init()
        {
            TravelDocumentSubmitCommand = new Command(TravelDocumentSubmit);
            TravelMemberDocumentSubmitCommand = new Command(TravelMemberDocumentSubmit);
            ContinueButtonCommand = new Command(ContinueButtonSubmit);

            // The pickers are filled from these same lists in the same order, which lets a picker
            // position double as a list index.
            Countries = ResourcesManager.Instance.CountriesOrderedByName;
            TravelDocuments = DatabaseManager.Instance.GetTravelDocuments();
        }

        /// <summary>
        /// Pops the detail page of the app's main page. This requires Application.Current.MainPage
        /// to be a MasterDetailPage, or the cast throws.
        /// </summary>
        protected virtual async void ContinueButtonSubmit()
        {
            await ((MasterDetailPage)Application.Current.MainPage).Detail.Navigation.PopAsync();
        }

        /// <summary>
        /// Appends without clearing the picker, so the picker positions match TravelDocuments only
        /// if the picker starts empty and this runs once.
        /// </summary>
        public virtual void SetDocumentPickerNames(ICustomPicker documentPicker)
        {
            foreach (var document in TravelDocuments)
            {
                documentPicker.Items.Add(document.Name);
            }
        }

        /// <summary>
        /// Adds every country to all three pickers in one pass, so position i in each picker is
        /// Countries[i].
        /// </summary>
        public virtual void SetCountryNames(ICustomPicker countryOfIssuePicker, ICustomPicker birthCountryPicker, ICustomPicker nationalityPicker)
        {
            foreach (var country in Countries)
            {
                countryOfIssuePicker.Items.Add(country.Name);
                birthCountryPicker.Items.Add(country.Name);
                nationalityPicker.Items.Add(country.Name);
            }
        }

        /// <summary>
        /// These handlers react only to messages whose sender is a UserManagerServiceHelper, and
        /// each one pops View on the main thread. Pair every call with UnSubscribeToEvents, or a
        /// later message could pop a page that is no longer this view.
        /// </summary>
        public virtual void SubscribeToEvents()
        {
            MessagingCenter.Subscribe<UserManagerServiceHelper>(this, "Travel_Document_Added", (obj) =>
            {
                Device.BeginInvokeOnMainThread(async () =>
                {
                    await View.Navigation.PopAsync();
                });
            });

            MessagingCenter.Subscribe<UserManagerServiceHelper>(this, "Travel_Document_Updated", (obj) =>
            {
                Device.BeginInvokeOnMainThread(async () =>
                {
                    await View.Navigation.PopAsync();
                });
            });
        }

        public virtual void UnSubscribeToEvents()
        {
            MessagingCenter.Unsubscribe<UserManagerServiceHelper>(this, "Travel_Document_Added");
            MessagingCenter.Unsubscribe<UserManagerServiceHelper>(this, "Travel_Document_Updated");
        }

        /// <summary>
        /// Navigates back through View rather than through the main page's detail navigation used
        /// by ContinueButtonSubmit.
        /// </summary>
        public virtual void ContinueButtonClicked()
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                await View.Navigation.PopAsync();
            });
        }

        /// <summary>
        /// With no document selected, every index is reset to -1, and each setter then also clears
        /// its linked object.
        /// </summary>
        public virtual void SetIndexes()
        {
            if (Document == null)
            {
                SelectedDocumentIndex = -1;
                SelectedBirthCountryIndex = -1;
                SelectedCountryOfIssueIndex = -1;
                SelectedNationalityIndex = -1;
                return;
            }

            // If the document's Code is not in TravelDocuments, FindIndex returns -1 and the
            // setter sets Document to null. Country indexes are matched by Code, so a country
            // object not in Countries also maps to -1.
            SelectedDocumentIndex = TravelDocuments.FindIndex(t => t.Code == Document.Code);
            SelectedBirthCountryIndex = BirthCountry == null ? -1 : Countries.FindIndex(c => c.Code == BirthCountry.Code);
            SelectedCountryOfIssueIndex = CountryOfIssue == null ? -1 : Countries.FindIndex(c => c.Code == CountryOfIssue.Code);
            SelectedNationalityIndex = Nationality == null ? -1 : Countries.FindIndex(c => c.Code == Nationality.Code);
        }

        /// <summary>
        /// Loads the form from the profile for edit mode or clears it for add mode.
        /// </summary>
        public virtual void PopulateProperties()
        {
            if (SelectedMemberTravelDocumentIndex > -1)
            {
                // A profile with no travel documents is replaced by an empty
                // PersonTravelDocuments, and Items?[...] then yields null instead of throwing on a
                // null Items.
                var paxTravelDocuments = UserManager.Instance.Profile.Person.TravelDocuments ?? new PersonTravelDocuments();
                var document = paxTravelDocuments?.Items?[SelectedMemberTravelDocumentIndex];
                // If the index is valid but the stored entry is null, the method falls through
                // without touching any field, so earlier values stay in the form.
                if (document != null)
                {
                    // Any code with no match in the lists becomes null here, and SetIndexes later
                    // turns that null into -1.
                    Document = TravelDocuments.Find(o => o.Code == document.DocTypeCode);
                    DocNumber = document.DocNumber;
                    CountryOfIssue = Countries.Find(o => o.Code == document.IssuedByCode);
                    IssuedDate = document.IssuedDate;
                    BirthCountry = Countries.Find(o => o.Code == document.BirthCountry);
                    ExpiryDate = document.ExpirationDate;
                    Nationality = Countries.Find(o => o.Code == document.Nationality);
                    IsDefaultDocument = document.Default;
                    IsDocumentAdd = false;
                    Key = document.Key;
                    return;
                }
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
                IsDefaultDocument = false;
                IsDocumentAdd = true;
                Key = string.Empty;
            }
        }

        /// <summary>
        /// Only the first document whose DocTypeCode equals the passport code is considered; other
        /// document types on the passenger are ignored. The method reads
        /// passenger.TravelDocuments.Items directly, so both must be non-null.
        /// </summary>
        public virtual void PopulateProperties(Passenger passenger)
        {
            var passport = passenger.TravelDocuments.Items.Find(o => o.DocTypeCode == TravelDocumentTypeCodes.PassportCode);
            if (passport != null)
            {
                Document = TravelDocuments.Find(o => o.Code == passport.DocTypeCode);
                DocNumber = passport.Number;
                CountryOfIssue = Countries.Find(o => o.Code == passport.IssuedByCode);
                IssuedDate = passport.IssuedDate;
                BirthCountry = Countries.Find(o => o.Code == passport.BirthCountry);
                ExpiryDate = passport.ExpirationDate;
                Nationality = Countries.Find(o => o.Code == passport.Nationality);
                // HasPassport chooses the later submit path: true sends an edit, false sends an
                // add.
                HasPassport = true;
                SubmitUpdate = AppResources.BtnUpdate;
                return;
            }

            // No passport: the form is cleared, and the button shows the submit label instead of
            // the update label.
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

        /// <summary>
        /// Validation runs first, and IsBusy is reset on every exit. UpdateTravelDocument writes
        /// the form into the booking model before the service call, which receives only the
        /// passenger key.
        /// </summary>
        private async void TravelDocumentSubmit()
        {
            IsBusy = true;
            if (!CanSubmit())
            {
                IsBusy = false;
                return;
            }

            UpdateTravelDocument();

            var result = new Result();
            // Captured before the add attempt changes HasPassport, so the success toast still
            // reports an addition when HasPassport has just turned true.
            var isAdd = !HasPassport;
            if (!HasPassport)
            {
                result = await PassengerService.Instance.AddTravelDocument(Passenger.PassengerKey);

                // After a successful add, HasPassport becomes true and the label switches to
                // update, so the next submit on this form edits instead of adding again. A failed
                // add leaves the form in add mode.
                HasPassport = result.DidSucceed;
                SubmitUpdate = result.DidSucceed ? AppResources.BtnUpdate : AppResources.BtnSubmit;

                if (result.DidSucceed)
                {
                    // add to global pax keys
                    CheckInManager.Instance.PassengerKeys.Add(Passenger.PassengerKey);
                    CheckInManager.Instance.PassengersWithoutDocument.Remove(Passenger.PassengerKey);

                    MessagingCenterWrapper.SendOnMainThread(this, "Travel_Document_Added");
                }
            }
            else
            {
                result = await PassengerService.Instance.EditTravelDocument(Passenger.PassengerKey);
            }

            IsBusy = false;
            if (result.DidSucceed)
            {
                ToastManager.Instance.ShowToast(new Toast()
                {
                    Description = isAdd ? AppResources.TravelDocumentAdded : AppResources.TravelDocumentUpdated,
                    Type = Plugin.Toasts.ToastNotificationType.Success,
                    Title = AppResources.SuccessText
                });
            }
            else
            {
                ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(result));
            }
        }

        /// <summary>
        /// A failed validation always adds a generic complete-all-fields toast, even when a
        /// specific expiry or issue-date toast has already been shown by the checks.
        /// </summary>
        private async void TravelMemberDocumentSubmit()
        {
            IsBusy = true;
            if (!CanSubmitMemberDoc())
            {
                ToastManager.Instance.ShowToast(new Toast
                {
                    Description = AppResources.CompleteAllFieldsErrorMessage,
                    Type = Plugin.Toasts.ToastNotificationType.Info,
                    Title = AppResources.TravelDocumentDetails
                });
                IsBusy = false;
                return;
            }

            // Places the form data in UserManager.Instance.TravelDocumentUpdateItem, which the add
            // or update call that follows is called without arguments.
            UpdateMemberTravelDocument();

            var result = new Result();
            if (IsDocumentAdd)
            {
                result = await UserManager.Instance.AddMemberTravelDocument();
            }
            else
            {
                result = await UserManager.Instance.UpdateMemberTravelDocument();
            }

            IsBusy = false;
            if (result.DidSucceed)
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    ToastManager.Instance.ShowToast(new Toast()
                    {
                        Description = IsDocumentAdd ? AppResources.TravelDocumentAdded : AppResources.TravelDocumentUpdated,
                        Type = Plugin.Toasts.ToastNotificationType.Success,
                        Title = AppResources.SuccessText
                    });
                });
            }
            else if (result?.Exception?.Type == GeneralExceptionType.DuplicateTravelDoc || result?.Exception?.Type == GeneralExceptionType.InvalidTravelDocumentRequest)
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    ToastManager.Instance.ShowToast(new Toast
                    {
                        Title = AppResources.DuplicateDocumentHeader,
                        Description = AppResources.DuplicateDocumentMessage,
                        Type = Plugin.Toasts.ToastNotificationType.Error
                    });
                });
            }
            else
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(result));
                });
            }
        }

        /// <summary>
        /// Runs only after CanSubmitMemberDoc has passed, which guarantees non-null Document and
        /// countries and set dates. That is why Code is read without null checks and
        /// GetValueOrDefault never falls back to the default date.
        /// </summary>
        protected virtual void UpdateMemberTravelDocument()
        {
            var travelDocument = new TravelDocumentUpdateItem
            {
                BirthCountry = BirthCountry.Code,
                DocNumber = DocNumber,
                DocTypeCode = Document.Code,
                ExpirationDate = ExpiryDate.GetValueOrDefault(),
                IssuedDate = IssuedDate.GetValueOrDefault(),
                Gender = null,
                IsFreshSubmit = SelectedMemberTravelDocumentIndex < 0,
                IssuedByCode = CountryOfIssue.Code,
                Nationality = Nationality.Code,
                Default = IsDefaultDocument,
                Name = new Name(UserManager.Instance?.Profile?.Person?.Name?.Name)
            };

            UserManager.Instance.TravelDocumentUpdateItem = travelDocument;
            // Only edits name which stored entry to replace, by its position and its Key.
            if (!IsDocumentAdd)
            {
                UserManager.Instance.TravelDocumentUpdateItem.TravelDocumentIndex = SelectedMemberTravelDocumentIndex;
                UserManager.Instance.TravelDocumentUpdateItem.Key = Key;
            }
        }

        /// <summary>
        /// Check-in validation. The expiry date must be strictly later than the Sta of the
        /// journey's last segment, so Journey must hold at least one segment.
        /// </summary>
        private bool CanSubmit()
        {
            if (!ExpiryDate.HasValue)
            {
                ToastManager.Instance.ShowToast(new Toast
                {
                    Description = AppResources.CompleteAllFieldsErrorMessage,
                    Title = AppResources.TravelDocumentText
                });
                return false;
            }

            if (ExpiryDate <= Journey.Segments.Items[Journey.Segments.Items.Count - 1].Sta)
            {
                ToastManager.Instance.ShowToast(new Toast
                {
                    Title = AppResources.ExpiryDateInvalid,
                    Description = AppResources.ExpiryDateInvalidInfo
                });
                return false;
            }

            // Issue date, document type, number and countries are checked by the shared method
            // used by both submit paths.
            if (!CanSubmitIssueDateAndOtherFields())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// The issue date may be today but not later. A missing issue date returns false without
        /// any toast from this method.
        /// </summary>
        private bool CanSubmitIssueDateAndOtherFields()
        {
            if (!IssuedDate.HasValue)
            {
                return false;
            }

            if (IssuedDate > DateTime.Today)
            {
                ToastManager.Instance.ShowToast(new Toast
                {
                    Title = AppResources.IssueDateInvalid,
                    Description = AppResources.IssueDateInvalidInfo
                });
                return false;
            }

            // Any of the five required fields missing shows a single combined toast, not one toast
            // per field.
            if (Document == null || string.IsNullOrWhiteSpace(DocNumber) || CountryOfIssue == null || BirthCountry == null || Nationality == null)
            {
                ToastManager.Instance.ShowToast(new Toast
                {
                    Title = AppResources.TravelDocumentDetails,
                    Description = AppResources.TravelDocumentDetailsInfo
                });
                return false;
            }

            return true;
        }

        /// <summary>
        /// Member validation compares the expiry date against today instead of a journey, so today
        /// itself is rejected. A missing expiry returns false quietly, and the caller's generic
        /// toast covers it.
        /// </summary>
        private bool CanSubmitMemberDoc()
        {
            if (!ExpiryDate.HasValue)
            {
                return false;
            }

            if (ExpiryDate <= DateTime.Today)
            {
                ToastManager.Instance.ShowToast(new Toast
                {
                    Title = AppResources.ExpiryDateInvalid,
                    Description = AppResources.ExpiryDateInvalidInfo
                });
                return false;
            }

            if (!CanSubmitIssueDateAndOtherFields())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Edits the passenger in BookingManager's model that has the same key, not the Passenger
        /// property itself. Only the first matching passenger is changed, and if no passenger
        /// matches, nothing changes.
        /// </summary>
        private void UpdateTravelDocument()
        {
            var passengers = BookingManager.Instance.PassengersModel.Passengers;
            for (int i = 0; i < passengers.Count; i++)
            {
                if (passengers[i].PassengerKey == Passenger.PassengerKey)
                {
                    var paxTravelDocuments = passengers[i].TravelDocuments.Items;
                    // A passenger with no passport gets a new one appended, marked NeedSpace.
                    // Otherwise the first passport is overwritten in place and marked Update.
                    if (!paxTravelDocuments.Any(d => d.DocTypeCode == TravelDocumentTypeCodes.PassportCode))
                    {
                        // A fresh PassengerTravelDocument is filled from the form first. Then the
                        // name, passenger number and gender are copied from the booking passenger.
                        var newTravelDocument = UpdateTravelDocument(new PassengerTravelDocument());
                        newTravelDocument.Name = passengers[i].Name;
                        newTravelDocument.PassengerNumber = passengers[i].PassengerKey.ToString();
                        newTravelDocument.Gender = passengers[i].Info.Gender;
                        newTravelDocument.DocTypeCode = SelectedDocTypeCode;
                        BookingManager.Instance.PassengersModel.Passengers[i].ActionStatusCode = ActionStatusCodes.NeedSpace;
                        BookingManager.Instance.PassengersModel.Passengers[i].TravelDocuments.Items.Add(newTravelDocument);
                        return;
                    }
                    else
                    {
                        // Since Any found a passport above, this loop always reaches a passport
                        // and returns; only the first passport entry is replaced.
                        for (int j = 0; j < paxTravelDocuments.Count; j++)
                        {
                            if (paxTravelDocuments[j].DocTypeCode == TravelDocumentTypeCodes.PassportCode)
                            {
                                var travelDocument = UpdateTravelDocument(BookingManager.Instance.PassengersModel.Passengers[i].TravelDocuments.Items[j]);
                                BookingManager.Instance.PassengersModel.Passengers[i].ActionStatusCode = ActionStatusCodes.Update;
                                BookingManager.Instance.PassengersModel.Passengers[i].TravelDocuments.Items[j] = travelDocument;
                                return;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills the given document in place and returns that same instance. Country codes are read
        /// through the Selected*Index values, not the Country properties, so each index must be a
        /// valid position in Countries; a -1 index throws.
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

            return paxTravelDocument;
        }
    }
}
