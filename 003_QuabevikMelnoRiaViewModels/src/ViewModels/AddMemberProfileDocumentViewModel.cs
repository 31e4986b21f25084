/*
 * Drives a Xamarin.Forms page where the signed-in member lists, adds, edits and deletes travel
 * documents. The page hands its controls to PageInit, which fills the country pickers from
 * ResourcesManager and starts fire-and-forget async loads of document types, saved documents and
 * the member profile through IGoResourceService. The loaded list picks the mode: any records are
 * shown as rows built in code with edit and delete taps, and an empty list switches to the add
 * form. Picker handlers and the save path write into one shared Document model.
 * AddDocumentValidated checks that model before SaveDocumentCommand posts or edits it, and the
 * list is then reloaded.
 */
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Components;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using Newtonsoft.Json;
using Quabevik.MelnoRia.Services;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Interfaces;
using Quabevik.MelnoRia.Services.Models;
using Quabevik.MelnoRia.Services.Services;
using Quabevik.MelnoRia.Views.Interfaces.ViewModels;
using Plugin.Toasts;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    /// <summary>
    /// Keeps one GoMemberDocument as the working copy for both add and edit. The IsEditMode flag
    /// alone decides whether saving calls EditDocument or PostDocument, so every path that fills
    /// Document must also set the mode first.
    /// </summary>
    public class AddMemberProfileDocumentViewModel : BaseViewModel, IAddMemberProfileDocumentViewModel
    {


        #region Public Properties
        /// <summary>
        /// The three selection indexes start at -1, the value pickers use for no selection. They
        /// hold positions in the picker item lists, not in the Countries or DocumentTypes lists.
        /// </summary>
        private int _selectedCountryIndex = -1;
        private int _selectedIssueCountryIndex = -1;
        private int _selectedDocumentTypeIndex = -1;
        /// <summary>
        /// The four date bounds are computed once, when the instance is created, and are not
        /// refreshed afterwards. Valid-from spans ten years back to now, and valid-till spans now
        /// to ten years ahead.
        /// </summary>
        private DateTime _maxValidFrom = DateTime.Now.AddYears(+00);
        private DateTime _minValidFrom = DateTime.Now.AddYears(-10);
        private DateTime _maxValidTill = DateTime.Now.AddYears(+10);
        private DateTime _minValidTill = DateTime.Now.AddYears(+00);
        /// <summary>
        /// Created in the constructor and never replaced afterwards. The handlers, the edit tap and
        /// validation all mutate this same instance.
        /// </summary>
        public GoMemberDocument _document;
        /// <summary>
        /// Filled only by GetAllDocuments. BindListDocumentPage walks this list to build one row
        /// per record.
        /// </summary>
        public List<GoDocumentRequest> _listGoMemberDocument;
        private List<Country> _countries;
        private List<Country> _issuecountries;
        private IGoResourceService _goResourceService;
        public List<GoDocumentType> _documentTypes;
        private Grid _pageMainGrid;
        private bool _isAddMode, _isEditMode, _isListMode, _isAddonlyMode;
        private StackLayout _ListStacklayout;
        /// <summary>
        /// Starts as an empty instance. GetLoggedUserDetails replaces it only when the profile call
        /// succeeds, so a save made before that call finishes sends the empty instance.
        /// </summary>
        public UserDetails userDetails = new UserDetails();
        private ICustomPicker _docPicker;
        private ICustomPicker _issueCountryPicker;
        private ICustomPicker _countryPicker;
        private ICustomDatePicker _validFromDatePicker;
        private ICustomDatePicker _validTillDatePicker;
        private ICustomEntry _documentNumber;
        /// <summary>
        /// Accepts 5 to 30 ASCII letters or digits and nothing else. For example, "AB123" passes,
        /// while "AB 12" (contains a space) and "A12" (too short) fail.
        /// </summary>
        private string _DocumentNumberRegx = @"^[A-Za-z0-9]{5,30}$";
        #endregion

        #region ViewModel Properties
        public virtual IAddMemberProfileDocumentPage View { get; set; }
        #endregion

        #region Public View Commands
        public ICommand SaveDocumentCommand { get; private set; }
        public ICommand CancelDocumentCommand { get; private set; }
        /// <summary>
        /// Bounds exposed for the valid-from and valid-till date pickers. Each setter raises change
        /// notification through SetObservableProperty.
        /// </summary>
        public virtual DateTime MaxValidFrom
        {
            get
            {
                return _maxValidFrom;
            }

            set
            {
                SetObservableProperty(ref _maxValidFrom, value);
            }
        }
        public virtual DateTime MinValidFrom
        {
            get
            {
                return _minValidFrom;
            }

            set
            {
                SetObservableProperty(ref _minValidFrom, value);
            }
        }
        public virtual DateTime MaxValidTill
        {
            get
            {
                return _maxValidTill;
            }

            set
            {
                SetObservableProperty(ref _maxValidTill, value);
            }
        }
        public virtual DateTime MinValidTill
        {
            get
            {
                return _minValidTill;
            }

            set
            {
                SetObservableProperty(ref _minValidTill, value);
            }
        }

        public virtual List<Country> Countries
        {
            get
            {
                return _countries;
            }

            set
            {
                SetObservableProperty(ref _countries, value);
            }
        }
        public virtual List<Country> IssueCountries
        {
            get
            {
                return _issuecountries;
            }

            set
            {
                SetObservableProperty(ref _issuecountries, value);
            }
        }

        public virtual List<GoDocumentType> DocumentTypes
        {
            get
            {
                return _documentTypes;
            }

            set
            {
                SetObservableProperty(ref _documentTypes, value);
            }
        }

        public GoMemberDocument Document
        {
            get
            {
                return _document;
            }

            set
            {
                SetObservableProperty(ref _document, value);
            }
        }
        public List<GoDocumentRequest> ListGoMemberDocument
        {
            get
            {
                return _listGoMemberDocument;
            }

            set
            {
                SetObservableProperty(ref _listGoMemberDocument, value);
            }
        }
        public virtual int SelectedCountryIndex
        {
            get
            {
                return _selectedCountryIndex;
            }

            set
            {
                SetObservableProperty(ref _selectedCountryIndex, value);
            }
        }
        public virtual int SelectedIssueCountryIndex
        {
            get
            {
                return _selectedIssueCountryIndex;
            }

            set
            {
                SetObservableProperty(ref _selectedIssueCountryIndex, value);
            }
        }
        public virtual int SelectedDocumentTypeIndex
        {
            get
            {
                return _selectedDocumentTypeIndex;
            }

            set
            {
                SetObservableProperty(ref _selectedDocumentTypeIndex, value);
            }
        }

        public virtual Grid PageMainGrid
        {
            get
            {
                return _pageMainGrid;
            }

            set
            {
                SetObservableProperty(ref _pageMainGrid, value);
            }
        }
        /// <summary>
        /// The four mode flags are set together by UpdatePageMode. Add mode sets IsAddMode and
        /// IsAddonlyMode, list mode sets only IsListMode, and edit mode sets IsAddMode, IsListMode
        /// and IsEditMode.
        /// </summary>
        public virtual bool IsAddMode
        {
            get
            {
                return _isAddMode;
            }

            set
            {
                SetObservableProperty(ref _isAddMode, value);
            }
        }

        public virtual bool IsEditMode
        {
            get
            {
                return _isEditMode;
            }

            set
            {
                SetObservableProperty(ref _isEditMode, value);
            }
        }

        public virtual bool IsListMode
        {
            get
            {
                return _isListMode;
            }

            set
            {
                SetObservableProperty(ref _isListMode, value);
            }
        }
        public virtual bool IsAddonlyMode
        {
            get
            {
                return _isAddonlyMode;
            }

            set
            {
                SetObservableProperty(ref _isAddonlyMode, value);
            }
        }
        public virtual StackLayout ListStacklayout
        {
            get
            {
                return _ListStacklayout;
            }

            set
            {
                SetObservableProperty(ref _ListStacklayout, value);
            }
        }

        /// <summary>
        /// The picker, date picker and entry properties hold the page's own controls, handed in by
        /// PageInit. UpdatePageMode and the edit tap cast some of them to the concrete
        /// CustomDatePicker and CustomEntry types.
        /// </summary>
        public virtual ICustomPicker DocPicker
        {
            get
            {
                return _docPicker;
            }

            set
            {
                SetObservableProperty(ref _docPicker, value);
            }
        }
        public virtual ICustomPicker IssueCountryPicker
        {
            get
            {
                return _issueCountryPicker;
            }

            set
            {
                SetObservableProperty(ref _issueCountryPicker, value);
            }
        }
        public virtual ICustomPicker CountryPicker
        {
            get
            {
                return _countryPicker;
            }

            set
            {
                SetObservableProperty(ref _countryPicker, value);
            }
        }

        public virtual ICustomDatePicker ValidFromDatePicker
        {
            get
            {
                return _validFromDatePicker;
            }

            set
            {
                SetObservableProperty(ref _validFromDatePicker, value);
            }
        }
        public virtual ICustomDatePicker ValidTillDatePicker
        {
            get
            {
                return _validTillDatePicker;
            }

            set
            {
                SetObservableProperty(ref _validTillDatePicker, value);
            }
        }
        public virtual ICustomEntry DocumentNumber
        {
            get
            {
                return _documentNumber;
            }

            set
            {
                SetObservableProperty(ref _documentNumber, value);
            }
        }
        #endregion


        #region Document Loading
        /// <summary>
        /// Must run before UpdatePageMode or any picker handler, because those dereference the
        /// controls and lists stored here. The three async void loads it starts are not awaited, so
        /// the loading dialog is hidden before they finish and their results arrive later in any
        /// order.
        /// </summary>
        public void PageInit(ICustomPicker docPicker, ICustomPicker issueCountryPicker, ICustomPicker countryPicker,StackLayout BindDocumentListStack, Grid MainGrid,ICustomDatePicker ValidFrom, ICustomDatePicker ValidTill, ICustomEntry docnumber)
        {
            UserDialogsManager.Instance.ShowLoadingDialog("Loading");
            // Both country lists point to the same ResourcesManager list. The two pickers differ
            // only in which Document field their handlers write.
            Countries = ResourcesManager.Instance.CountriesOrderedByName;
            IssueCountries = ResourcesManager.Instance.CountriesOrderedByName;
            DocPicker = docPicker;
            IssueCountryPicker = issueCountryPicker;
            CountryPicker = countryPicker;
            // Starts loading the document types without awaiting them. The document-type picker is
            // filled only when that call returns at least one type.
            GetDocumentTypes(DocPicker);
            
            InitializeCountryPicker(CountryPicker);
            InitializeIssueCountryPicker(IssueCountryPicker);
            PageMainGrid = MainGrid;            
            ValidFromDatePicker = ValidFrom;
            ValidTillDatePicker = ValidTill;
            DocumentNumber = docnumber;
            ListStacklayout = BindDocumentListStack;
            // Fetches the saved documents, which then chooses between list mode and add mode.
            GetAllDocuments(ListStacklayout);
            GetLoggedUserDetails();
            UserDialogsManager.Instance.HideLoadingDialog();

        }
        /// <summary>
        /// Fetches the service again from DependencyService before calling it. Any failed call is
        /// turned into a fresh Result with DidSucceed false and no ResponseObject, so callers see
        /// no error detail from the service.
        /// </summary>
        public virtual async Task<Result> GetMemberProfile()
        {
            _goResourceService = DependencyService.Get<IGoResourceService>();
            var result = await _goResourceService.GetMemberProfile();
            if (result.DidSucceed)
            {
                return result;
            }
            return new Result() { DidSucceed = false, ResponseObject = null };
        }
        /// <summary>
        /// Round-trips the profile through JSON so that userDetails becomes a new UserDetails
        /// instance instead of the service's own object. A failure, or a response of another type,
        /// leaves the previous userDetails in place.
        /// </summary>
        public async void GetLoggedUserDetails()
        {
            var result = await GetMemberProfile();
            if (result.DidSucceed)
            {
                var resultobj = result.ResponseObject as UserDetails;
                if (resultobj != null)
                {
                    var jsonResult = JsonConvert.SerializeObject(resultobj);
                    userDetails = JsonConvert.DeserializeObject<UserDetails>(jsonResult);
                }
            }
        }
        /// <summary>
        /// Uses the service set in the constructor. A successful but empty response shows an info
        /// toast, while a failed call does nothing at all. The JSON round-trip turns the response
        /// collection into a List&lt;GoDocumentType&gt;.
        /// </summary>
        public async void GetDocumentTypes(ICustomPicker DocPicker)
        {
            var result = await _goResourceService.GetDocumentTypes();
            if (result.DidSucceed)
            {
                var resultobj = result.ResponseObject;
                if (resultobj.Count > 0)
                {
                    var jsonResult = JsonConvert.SerializeObject(resultobj);
                    DocumentTypes = JsonConvert.DeserializeObject<List<GoDocumentType>>(jsonResult);
                    if(DocumentTypes?.Count>0)
                    InitializeDocPicker(DocPicker);
                }
                else
                {
                    ToastManager.Instance.ShowToast(new Toast()
                    {
                        Title = "Warning",
                        Description = "No Data Found",
                        Type = ToastNotificationType.Info
                    });
                }
            }
        }

        /// <summary>
        /// Called with no argument it means Add, which is what GetAllDocuments uses when there are
        /// no records. Only the Add branch resets the form and rebuilds the pickers; the list and
        /// edit branches change only the title and the flags.
        /// </summary>
        public void UpdatePageMode(MemberDocumentStatus mode = MemberDocumentStatus.Add)
        {
            switch (mode)
            {
                case MemberDocumentStatus.Add:
                    View.Title = "Add Document";
                    IsAddMode = true;
                    IsAddonlyMode = true;
                    IsListMode = false;
                    this.IsEditMode = false;
                    // Add mode clears the rendered rows, so switching back to the list needs
                    // BindListDocumentPage again, which GetAllDocuments does.
                    ListStacklayout.Children.Clear();
                    Document.DocumentNumber = string.Empty;
                    ((CustomEntry)DocumentNumber).Text = Document.DocumentNumber;
                    // Setting Date to now and then NullableDate to null resets both date pickers.
                    // Validation later reads NullableDate, so the user must pick both dates again.
                    Document.ValidFrom = null;
                    Document.ValidTill = null;
                    ((CustomDatePicker)ValidFromDatePicker).Date = DateTime.Now;
                    ((CustomDatePicker)ValidTillDatePicker).Date = DateTime.Now;
                    ((CustomDatePicker)ValidFromDatePicker).NullableDate = null;
                    ((CustomDatePicker)ValidTillDatePicker).NullableDate = null;
                    // Document.Nationality, IssuingCountry and DocumentTypeName are not cleared
                    // here, so re-initialising the pickers reselects whatever the previous
                    // document held.
                    InitializeCountryPicker(CountryPicker);
                    InitializeDocPicker(DocPicker);
                    InitializeIssueCountryPicker(IssueCountryPicker);
                    break;
                case MemberDocumentStatus.HavingRecords:
                    View.Title = "Document List";
                    IsAddMode = false;
                    IsAddonlyMode = false;
                    IsListMode = true;
                    this.IsEditMode = false;
                    break;
                // Edit mode keeps IsListMode true alongside IsAddMode, unlike Add. IsEditMode is
                // what routes the save to EditDocument and the cancel back to the list.
                case MemberDocumentStatus.Edit:
                    View.Title = "Manage Document";
                    IsAddMode = true;
                    IsAddonlyMode = false;
                    IsListMode = true;
                    this.IsEditMode = true;
                    break;

            }
        }
        /// <summary>
        /// Reloaded after every successful save or delete. On success, one or more records switch
        /// the page to list mode and rebuild the rows. An empty response or empty list switches to
        /// add mode, and a failed call leaves the mode unchanged.
        /// </summary>
        public async void GetAllDocuments(StackLayout BindDocumentListStack)
        {
            var result = await _goResourceService.GetAllDocumentMemberProfile();

            if (result.DidSucceed)
            {
                var resultobj = result.ResponseObject;

                if (resultobj.Count > 0)
                {
                    var jsonResult = JsonConvert.SerializeObject(resultobj);
                    ListGoMemberDocument = JsonConvert.DeserializeObject<List<GoDocumentRequest>>(jsonResult);
                    if (ListGoMemberDocument?.Count>0)
                    {
                        UpdatePageMode(MemberDocumentStatus.HavingRecords);
                        BindListDocumentPage(BindDocumentListStack);
                    }
                    else
                    {
                        UpdatePageMode();
                    }
                }
                else
                {
                    UpdatePageMode();
                }
            }
        }

        #endregion
        #region Xamarin Chnages
        /// <summary>
        /// Creates the service and the two commands. Document is always null at this point, so a
        /// fresh model with empty dates is always created.
        /// </summary>
        public AddMemberProfileDocumentViewModel() : base(false, false)
        {
            UserDialogsManager.Instance.ShowLoadingDialog("Loading");
            _goResourceService = DependencyService.Get<IGoResourceService>();
            SaveDocumentCommand = new Command(AddDocument);
            CancelDocumentCommand = new Command(CancelDocument);
            if (Document == null)
            {
                Document = new GoMemberDocument()
                {
                    ValidFrom = null,
                    ValidTill = null
                };
            }

            UserDialogsManager.Instance.HideLoadingDialog();
        }
        /// <summary>
        /// Validation runs first and shows its own error toast when it fails. The edit-or-post
        /// choice then follows IsEditMode. On success the list reload is started but not awaited,
        /// so the loading dialog may close before the rows are rebuilt.
        /// </summary>
        public async void AddDocument()
        {
            UserDialogsManager.Instance.ShowLoadingDialog("Loading");
                    if (AddDocumentValidated())
                    {
                        if (userDetails != null)
                        {
                            if (IsEditMode)
                            {
                                var result = await _goResourceService.EditDocument(Document, userDetails);
                                if (result.DidSucceed)
                                {
                                    ToastManager.Instance.ShowToast(new Toast()
                                    {
                                        Title = "Documents",
                                        Description = "Passport is updated successfully",
                                        Type = ToastNotificationType.Info
                                    });
                                    // GetAllDocuments also switches to list mode when records
                                    // exist, which takes the page out of edit mode.
                                    GetAllDocuments(ListStacklayout);
                                }
                                else
                                {
                                    ToastManager.Instance.ShowToast(new Toast()
                                    {
                                        Title = "Error",
                                        Description = "An error occured while trying. Please try again after sometime",
                                        Type = ToastNotificationType.Error
                                    });
                                }
                            }
                            else
                            {
                                var result = await _goResourceService.PostDocument(Document, userDetails);

                                if (result.DidSucceed)
                                {
                                    ToastManager.Instance.ShowToast(new Toast()
                                    {
                                        Title = "Documents",
                                        Description = "Passport is added successfully",
                                        Type = ToastNotificationType.Info
                                    });
                                    GetAllDocuments(ListStacklayout);
                                }
                                else
                                {
                                    ToastManager.Instance.ShowToast(new Toast()
                                    {
                                        Title = "Error",
                                        Description = "An error occured while trying. Please try again after sometime",
                                        Type = ToastNotificationType.Error
                                    });
                                }
                            }
                        }
                        else
                        {
                            ToastManager.Instance.ShowToast(new Toast()
                            {
                                Title = GoHelper.GetResourceString("Error"),
                                Description = string.Format("User details not fetched.Please try again after some time"),
                                Type = ToastNotificationType.Error
                            });
                        }
                    }
                    
            UserDialogsManager.Instance.HideLoadingDialog();
        }

        /// <summary>
        /// In edit mode, cancel returns to the list without touching Document, so the edited values
        /// stay in the model. Otherwise the page itself is popped from the navigation stack.
        /// </summary>
        public async void CancelDocument()
        {
        if (IsEditMode)
        {
            UpdatePageMode(MemberDocumentStatus.HavingRecords);
        }
        else
        {
            await View.Navigation.PopAsync();
        }
        }
        /// <summary>
        /// Checks run in a fixed order and stop at the first failure, which shows a single error
        /// toast: document number, valid-from, valid-till, issuing country, then nationality. The
        /// dates are copied from the pickers here because no handler keeps them in Document.
        /// </summary>
        public bool AddDocumentValidated()
        {
            if (!IsDocumentNumberValid)
            {
                errorMessage("Passport number");
                return false;
            }
           
            // If either cast fails, the exception is reported to GoAppCenter and swallowed.
            // Document keeps its earlier dates, and the HasValue checks below decide the result.
            try
            {
                Document.ValidFrom = ((CustomDatePicker)ValidFromDatePicker).NullableDate;
                Document.ValidTill = ((CustomDatePicker)ValidTillDatePicker).NullableDate;
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
            if (!Document.ValidFrom.HasValue)
            {
                errorMessage("Valid from");
                return false;
            }
            if (!Document.ValidTill.HasValue)
            {
                errorMessage("Valid till");
                return false;
            }

           
            // IsNullOrWhiteSpace also covers the null and empty cases. The country fields hold the
            // codes that the picker handlers write, not display names.
            if (string.IsNullOrEmpty(Document.IssuingCountry) || string.IsNullOrWhiteSpace(Document.IssuingCountry))
            {
                errorMessage("Issue country");
                return false;
            }
            if (string.IsNullOrEmpty(Document.Nationality) || string.IsNullOrWhiteSpace(Document.Nationality))
            {
                errorMessage("Nationality");
                return false;
            }

            return true;

        }


        /// <summary>
        /// Checks Document.DocumentNumber, not the entry control. The value comes from the edit tap
        /// or from the page writing into Document, so text typed but never copied there is not seen
        /// here.
        /// </summary>
        public bool IsDocumentNumberValid
        {
            get
            {
                if (string.IsNullOrEmpty(Document.DocumentNumber))
                {
                    return false;
                }
                else
                {
                    return Regex.IsMatch(Document.DocumentNumber, _DocumentNumberRegx);
                }
            }
        }

        /// <summary>
        /// Builds the message as "&lt;field&gt; cannot be empty/Invalid.", so errorMessage("Valid
        /// from") shows "Valid from cannot be empty/Invalid.". The title comes from the "Error"
        /// resource string.
        /// </summary>
        public void errorMessage(string field)
        {
            ToastManager.Instance.ShowToast(new Toast()
            {
                Title = GoHelper.GetResourceString("Error"),
                Description = string.Format("{0} cannot be empty/Invalid.", field),
                Type = ToastNotificationType.Error
            });
        }
        /// <summary>
        /// Masks a document number for the list by keeping its first two and last two characters,
        /// replacing the rest with x and upper-casing the result. For example, "a1234567" becomes
        /// "a1xxxx67", then "A1XXXX67". Strings of four or fewer characters, and null or whitespace
        /// input, are returned unchanged.
        /// </summary>
        public string ConvertToHash(string str)
        {
            if (!string.IsNullOrEmpty(str) && !string.IsNullOrWhiteSpace(str) && str.Length > 4)
            {
                string hashstr = string.Empty;
                for (int i=0; i<str.Length; i++)
                {
                    if (i == 0 || i == 1 || i == str.Length - 2 || i == str.Length - 1)
                    {
                        hashstr += str[i].ToString();
                    }
                    else
                    {
                        hashstr += "x";
                    }
                }
                str = hashstr.ToUpper();
            }
            return str;
        }
        /// <summary>
        /// Rebuilds the list from scratch: the layout is cleared, then one grid per record is
        /// added. The column star weights 0.12, 0.4, 0.32, 0.08 and 0.08 add up to 1, so they act
        /// as proportions of the row width: flag, name, masked number, edit and delete.
        /// </summary>
        public void BindListDocumentPage(StackLayout layout)
        {
            layout.Children.Clear();
            // The foreach variable is a fresh variable on each pass, so each tap handler below
            // captures its own record.
            foreach (GoDocumentRequest temp in ListGoMemberDocument)
            {
                Grid grid = new Grid { 
                    BackgroundColor = Color.Transparent, 
                    HorizontalOptions = LayoutOptions.FillAndExpand 
                };
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.12, GridUnitType.Star) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.4, GridUnitType.Star) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.32, GridUnitType.Star) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.08, GridUnitType.Star) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.08, GridUnitType.Star) });
                // Only the nationality code "IN" selects india.png. Every other code, and a null
                // one, gets other_country.png.
                var image = new Image
                {
                    Source = (temp.nationality == "IN" ? "india.png" : "other_country.png"),
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Center,
                    HeightRequest = 20,
                    WidthRequest = 30,
                    Aspect = Aspect.Fill,
                    
                };
                // A missing name or name part becomes an empty string, so a record with no name
                // shows a single space.
                Label label = new Label
                {
                    Text = (temp?.name?.first??string.Empty ) + " " + (temp?.name?.last??string.Empty),
                    VerticalOptions = LayoutOptions.Center,
                    TextColor = Color.Black,
                    HorizontalOptions = LayoutOptions.Start,
                    HorizontalTextAlignment = TextAlignment.Start,
                    FontSize = 12,
                    LineBreakMode = LineBreakMode.TailTruncation
                };
                Label numberlabel = new Label
                {
                    Text = ConvertToHash(temp.number),
                    TextColor = Color.Black,
                    HorizontalOptions = LayoutOptions.Start,
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalTextAlignment = TextAlignment.Start,
                    FontSize = 12,
                    LineBreakMode = LineBreakMode.TailTruncation
                };
                var editimage = new Image
                {
                    Source = "edit_icon.png",
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Center,
                    HeightRequest = 20,
                    WidthRequest = 20,
                    Aspect = Aspect.Fill,
                };
                var edittapGestureRecognizer = new TapGestureRecognizer();
                // Switches to edit mode first, then copies the record into the shared Document and
                // the controls. The save command then sends EditDocument with the record's
                // personTravelDocumentKey as DocumentID.
                edittapGestureRecognizer.Tapped += (s, e) =>
                {
                    UpdatePageMode(MemberDocumentStatus.Edit);
                    
                    Document.DocumentID = temp.personTravelDocumentKey;
                    Document.DocumentType = temp.documentTypeCode;
                    Document.DocumentNumber = temp.number;
                    DocumentNumber.Text = temp.number;
                    Document.IssuingCountryCode = temp.issuedByCode;

                    try
                    {
                        // The pattern matches only midnight timestamps such as "03/15/2020
                        // 00:00:00". Any other time or layout throws, and the fallback then sets
                        // only Document.ValidFrom and leaves the date picker as it was. Validation
                        // later copies the picker's NullableDate over the Document value.
                        Document.ValidFrom = DateTime.ParseExact(temp.issuedDate, "MM/dd/yyyy 00:00:00", CultureInfo.InvariantCulture);

                        ((CustomDatePicker)ValidFromDatePicker).Date
  = Document.ValidFrom.Value;
                        ((CustomDatePicker)ValidFromDatePicker).NullableDate = Document.ValidFrom.Value;
                    }
                    catch (Exception ex)
                    {
                        GoAppCenter.Instance.SendException(ex);
                        Document.ValidFrom = DateTime.Now.AddYears(-09);
                    }
                    try
                    {
                        Document.ValidTill = DateTime.ParseExact(temp.expirationDate, "MM/dd/yyyy 00:00:00", CultureInfo.InvariantCulture);
                        ((CustomDatePicker)ValidTillDatePicker).Date = Document.ValidTill.Value;
                        ((CustomDatePicker)ValidTillDatePicker).NullableDate = Document.ValidTill.Value;
                    }
                    catch (Exception ex)
                    {
                        GoAppCenter.Instance.SendException(ex);
                        // The valid-till fallback is one year from now and, like valid-from, is
                        // not pushed into the date picker.
                        Document.ValidTill = DateTime.Now.AddYears(1);
                    }
                    Document.NationalityCode = temp.nationality;
                    Document.Nationality = temp.nationality;
                    Document.IssuingCountry = temp.issuedByCode;

                    // The record's code is compared as-is against the upper-cased country code, so
                    // a lower-case code in the record finds no country. In that case the picker
                    // selection is left as it was.
                    var issuername = Countries.FirstOrDefault(u => u.Code.ToUpper() == temp.issuedByCode)?.Name;
                    if (!string.IsNullOrEmpty(issuername))
                    {
                        // IndexOf is taken on the picker's own items, where the user's nationality
                        // may come first, so the index is a picker position.
                        SelectedIssueCountryIndex = IssueCountryPicker.Items.IndexOf(issuername);
                    }

                    var name = Countries.FirstOrDefault(u => u.Code.ToUpper() == temp.nationality)?.Name;
                    if (!string.IsNullOrEmpty(name))
                    {
                        SelectedCountryIndex = CountryPicker.Items.IndexOf(name);
                    }

                };
                editimage.GestureRecognizers.Add(edittapGestureRecognizer);
                var deleteimage = new Image
                {
                    Source = "delete_icon.png",
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Center,
                    HeightRequest = 17,
                    WidthRequest = 17,
                    Aspect = Aspect.Fill,
                    
                };
                var deletetapGestureRecognizer = new TapGestureRecognizer();
                // Nothing happens unless the user answers Yes. A successful delete reloads the
                // list, and either outcome hides the loading dialog afterwards.
                deletetapGestureRecognizer.Tapped += async (s, e) =>
                 {
                     if (await View.DisplayAlert("Document Delete", "Are you sure you want to delete the passport?", "Yes", "No"))
                     {
                         UserDialogsManager.Instance.ShowLoadingDialog("Loading");
                         var resultObj = await _goResourceService.DeleteDocument(temp.personTravelDocumentKey);
                         if (resultObj.DidSucceed)
                         {
                             ToastManager.Instance.ShowToast(new Toast()
                             {
                                 Title = "Document",
                                 Description = "Passport is deleted successfully",
                                 Type = ToastNotificationType.Info
                             });
                             GetAllDocuments(ListStacklayout);
                         }
                         else
                         {
                             ToastManager.Instance.ShowToast(new Toast()
                             {
                                 Title = "Document",
                                 Description = "Unable to delete document. Try again after some time",
                                 Type = ToastNotificationType.Error
                             });
                         }
                         UserDialogsManager.Instance.HideLoadingDialog();
                     }
                 };
                deleteimage.GestureRecognizers.Add(deletetapGestureRecognizer);

                grid.Children.Add(image, 0, 1);
                grid.Children.Add(label, 1, 1);
                grid.Children.Add(numberlabel, 2, 1);
                grid.Children.Add(editimage, 3, 1);
                grid.Children.Add(deleteimage, 4, 1);
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                layout.Children.Add(grid);
            }
        }

        #endregion

        #region Picker

        /// <summary>
        /// Lists only document types whose code is "P", case-insensitively, and reselects
        /// Document.DocumentTypeName if it is among them. A null DocumentTypes leaves the picker
        /// empty.
        /// </summary>
        private void InitializeDocPicker(ICustomPicker picker)
        {
            picker.Items.Clear();
            foreach (var c in DocumentTypes?.Where(u => u.documentTypeCode.ToUpper() == "P") ?? Enumerable.Empty<GoDocumentType>())
            {
                picker.Items.Add(c.name);
            }
            var index = picker.Items.IndexOf(Document.DocumentTypeName);
            if (index > -1)
            {
                SelectedDocumentTypeIndex = index;
            }
            else
            {
                SelectedDocumentTypeIndex = -1;
            }
            // Removing the handler before adding it keeps only one subscription from this method,
            // even though Add mode runs this initialiser again.
            picker.SelectedIndexChanged -= OnDocumentTypeIndexChanged;
            picker.SelectedIndexChanged += OnDocumentTypeIndexChanged;
        }

        /// <summary>
        /// Takes both the name and the code from the first type whose name matches the selected
        /// item. Clearing the selection blanks only DocumentTypeName and leaves DocumentType as it
        /// was.
        /// </summary>
        private void OnDocumentTypeIndexChanged(object sender, EventArgs e)
        {
            var picker = sender as Picker;
            if (picker?.SelectedIndex > -1)
            {
                var documentName = picker.Items[picker.SelectedIndex];
                this.Document.DocumentTypeName = DocumentTypes
                    ?.FirstOrDefault(c => c.name == documentName)?.name;
                this.Document.DocumentType = DocumentTypes
                    ?.FirstOrDefault(c => c.name == documentName)?.documentTypeCode;
            }
            else
            {
                this.Document.DocumentTypeName = string.Empty;
            }
        }


        /// <summary>
        /// When the signed-in user's nationality code matches a country, that country is listed
        /// first, followed by the rest in Countries order, and Document.Nationality is reselected.
        /// With no match, every country is listed in order and no selection is restored.
        /// </summary>
        private void InitializeCountryPicker(ICustomPicker picker)
        {
            picker.Items.Clear();
            // Reads the nationality from GoResourceManager's user details, not from the
            // userDetails field loaded by this class.
            var defaultNationality = GoResourceManager.GoInstance?.UserDetails?.details?.nationality?.ToString();
            var defaultCountry = Countries.FirstOrDefault(x => x.Code == defaultNationality);
            if (defaultCountry != null)
            {
                picker.Items.Add(defaultCountry.Name);
                var others = Countries.Where(y => y.Code != defaultNationality);
                foreach (var c in others)
                {
                    picker.Items.Add(c.Name);
                }
                var name = Countries?.FirstOrDefault(u => u.Code.ToUpper() == Document.Nationality?.ToUpper())?.Name;
                if (!string.IsNullOrEmpty(name))
                {
                    SelectedCountryIndex = CountryPicker.Items.IndexOf(name);
                }
            }
            else
            {
                foreach (var c in Countries)
                {
                    picker.Items.Add(c.Name);
                }
            }
            picker.SelectedIndexChanged -= OnCountryIndexChanged;
            picker.SelectedIndexChanged += OnCountryIndexChanged;
        }
        /// <summary>
        /// Stores the country code, not the name, in Document.Nationality, which is the field that
        /// validation checks. Clearing the selection sets it to an empty string.
        /// </summary>
        private void OnCountryIndexChanged(object sender, EventArgs e)
        {
            if (!(sender is Picker picker)) return;
            if (picker.SelectedIndex > -1)
            {
                var countryName = picker.Items[picker.SelectedIndex];
                this.Document.Nationality = Countries
                    ?.FirstOrDefault(c => c.Name == countryName)?.Code;
            }
            else
                this.Document.Nationality = string.Empty;
        }

        /// <summary>
        /// Same ordering rule as the nationality picker, over IssueCountries. The preselection
        /// follows Document.IssuingCountry.
        /// </summary>
        void InitializeIssueCountryPicker(ICustomPicker picker)
        {
            picker.Items.Clear();
            var defaultNationality = GoResourceManager.GoInstance?.UserDetails?.details?.nationality?.ToString();
            var defaultCountry = IssueCountries.FirstOrDefault(x => x.Code == defaultNationality);
            if (defaultCountry != null)
            {
                picker.Items.Add(defaultCountry.Name);
                var others = IssueCountries.Where(y => y.Code != defaultNationality);
                foreach (var c in others)
                {
                    picker.Items.Add(c.Name);
                }
                var name = IssueCountries?.FirstOrDefault(u => u.Code.ToUpper() == Document.IssuingCountry?.ToUpper())?.Name;
                if (!string.IsNullOrEmpty(name))
                {
                    SelectedIssueCountryIndex = IssueCountryPicker.Items.IndexOf(name);
                }

            }
            else
            {
                foreach (var c in IssueCountries)
                {
                    picker.Items.Add(c.Name);
                }
            }
            picker.SelectedIndexChanged -= OnIssueCountryIndexChanged;
            picker.SelectedIndexChanged += OnIssueCountryIndexChanged;
        }
        /// <summary>
        /// Writes the selected country code into both IssuingCountry and IssuingCountryCode.
        /// Clearing the selection blanks only IssuingCountry, which is still enough to fail
        /// validation.
        /// </summary>
        private void OnIssueCountryIndexChanged(object sender, EventArgs e)
        {
            if (!(sender is Picker picker)) return;
            if (picker.SelectedIndex > -1)
            {
                var countryName = picker.Items[picker.SelectedIndex];
                this.Document.IssuingCountry = IssueCountries
                    ?.FirstOrDefault(c => c.Name == countryName)?.Code;
                Document.IssuingCountryCode = Document.IssuingCountry;
            }
            else
                this.Document.IssuingCountry = string.Empty;
        }
        #endregion
    }
}
