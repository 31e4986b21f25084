/*
 * Shows the signed-in member's stored travel documents: it reads them from the user profile, picks
 * one to display, and copies its fields into bindable properties for the view. Init loads the
 * document-type catalogue, runs refreshValues and then subscribes to add, delete and update
 * messages. Each message refreshes the state and then raises TravelDocEventHandler with the
 * message name. OnCleanUp removes those subscriptions. Deleting goes through UserManager, and
 * adding or editing pushes a newly created document page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers;
using MelnoRia.Services.DllCode.ViewAbstractions;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using MelnoRia.Services.DllCode.ViewAbstractions.Utilities;
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels 
{
	public class StoredDocumentsViewModel : BaseViewModel, IStoredDocumentsViewModel
    {
		#region Properties

        #region Private Data

        private string _birthCountry;
        private string _countryOfIssue;
        private string _docCode;
        private string _docNumber;
        private string _documentDefaultText;
        private string _documentName;
        private string _expiryDate;
        private string _issuedDate;
        private bool _memberHasDocuments;
        private string _nationality;
        private int _selectedDocumentIndex;
        private List<TravelDocument> _travelDocuments;

        #endregion

        /// <summary>
        /// When false, PopulateProperties leaves every display property as it was, because the
        /// member list is empty.
        /// </summary>
        public virtual bool MemberHasDocuments { 
            get => _memberHasDocuments;
            set => SetObservableProperty(ref _memberHasDocuments, value);
        }
        public virtual string DefaultDocumentText
        { 
            get => _documentDefaultText;
            set => SetObservableProperty(ref _documentDefaultText, value);
        }

        /// <summary>
        /// Catalogue of document types from the database, used only to turn a document's
        /// DocTypeCode into a readable name.
        /// </summary>
        public virtual List<TravelDocument> TravelDocuments
        { 
            get => _travelDocuments;
            set => SetObservableProperty(ref _travelDocuments, value);
        }

        /// <summary>
        /// Not observable: it is assigned the profile's own Items list, or a new empty list when
        /// the profile has none.
        /// </summary>
        public virtual List<PersonTravelDocument> MemberTravelDocuments { get; set; }
        
        public virtual string DocumentName { 
            get => _documentName;
            set => SetObservableProperty(ref _documentName, value);
        }
		public virtual string DocumentCode {
			get => _docCode;
			set => SetObservableProperty(ref _docCode, value);
		}
		public virtual string DocNumber {
			get => _docNumber;
			set => SetObservableProperty(ref _docNumber, value);
		}
		public virtual string CountryOfIssue {
			get => _countryOfIssue;
			set => SetObservableProperty(ref _countryOfIssue, value);
		}
		public virtual string IssuedDate {
			get => _issuedDate;
			set => SetObservableProperty(ref _issuedDate, value);
		}
		public virtual string BirthCountry {
			get => _birthCountry;
			set => SetObservableProperty(ref _birthCountry, value);
		}
		public virtual string ExpiryDate {
			get => _expiryDate;
			set => SetObservableProperty(ref _expiryDate, value);
		}
		public virtual string Nationality {
			get => _nationality;
			set => SetObservableProperty(ref _nationality, value);
		}

        /// <summary>
        /// Negative values are ignored, so a FindIndex miss of -1 keeps the previous index.
        /// </summary>
        public virtual int SelectedDocumentIndex 
        {
            get => _selectedDocumentIndex;
            set
            {
                if (value >= 0)
                {
                    SetObservableProperty(ref _selectedDocumentIndex, value);
                }
            }    
        }
        /// <summary>
        /// Key of the displayed document, read by DeleteDocument.
        /// </summary>
        public virtual string SelectedDocumentKey { get; set; }

        public virtual System.Windows.Input.ICommand HomeCommand { get; set; }

        #endregion

        public StoredDocumentsViewModel() : base(false, false) { }

        #region Events

        public virtual event EventHandler<MemberChangeEventArgs> TravelDocEventHandler;

        #endregion

        #region Public Methods

        /// <summary>
        /// Builds one entry per member document in list order, so picker positions match
        /// MemberTravelDocuments indexes. For example, a type named "Passport" with number "X123"
        /// issued by "FR" gives "Passport (X123) FR".
        /// </summary>
        public virtual void InitializeDocumentPicker(ICustomPicker documentsPicker)
        {
            documentsPicker.Items.Clear();

            foreach (var doc in MemberTravelDocuments)
            {
                // If no catalogue entry has the code, the name is null and the entry begins with "
                // (".
                var docName = TravelDocuments.FirstOrDefault((t) => t.Code == doc.DocTypeCode)?.Name;
                documentsPicker.Items.Add(docName + " (" + doc.DocNumber + ") " + doc.IssuedByCode);
            }
        }

        /// <summary>
        /// Listeners receive the message name, such as "Travel_Document_Added", as the change type.
        /// </summary>
        public virtual void OnMemberTravelDocChanged(string eventType)
        {
            if (TravelDocEventHandler != null)
            {
                var  eventArgs = new MemberChangeEventArgs(eventType);
                TravelDocEventHandler(this, eventArgs);
            }
        }

        public override void OnCleanUp()
        {
            // Subscriptions are keyed on this instance, so leaving them would keep it receiving
            // messages after cleanup.
            unSubscribeToEvents();
            base.OnCleanUp();
        }

        public override void Init()
        {
            base.Init();

            // The catalogue must be loaded before refreshValues, because PopulateProperties looks
            // up document names in it.
            HomeCommand = Commands.NavigateHomeCommand;
            TravelDocuments = DatabaseManager.Instance.GetTravelDocuments();

            refreshValues();
            subscribeToEvents();
        }

        /// <summary>
        /// A negative selectedIndex, the default, means "use SelectedDocumentIndex". Any other
        /// value must be a valid index into MemberTravelDocuments. The selected index property
        /// itself is not changed here.
        /// </summary>
        public virtual void PopulateProperties(int selectedIndex = -1)
        {
            if (MemberHasDocuments)
            {
                var selectedDocument = selectedIndex < 0 ? MemberTravelDocuments[this.SelectedDocumentIndex] : MemberTravelDocuments[selectedIndex];

                if (selectedDocument != null)
                {
                    DocumentName = TravelDocuments.FirstOrDefault((t) => t.Code == selectedDocument.DocTypeCode)?.Name;
                    DefaultDocumentText = selectedDocument.Default ? AppResources.Default : AppResources.NotDefault;
                    DocNumber = selectedDocument.DocNumber;
                    CountryOfIssue = selectedDocument.IssuedByCode;
                    // Dates are shown as day-month-year separated by dashes.
                    IssuedDate = selectedDocument.IssuedDate.ToString("dd-MM-yyyy");
                    BirthCountry = selectedDocument.BirthCountry;
                    ExpiryDate = selectedDocument.ExpirationDate.ToString("dd-MM-yyyy");
                    Nationality = selectedDocument.Nationality;
                    DocumentCode = selectedDocument.DocTypeCode;
                    SelectedDocumentKey = selectedDocument.Key;
                }
            }
        }
        
        /// <summary>
        /// The delete call takes no key, so the key must be placed on the shared
        /// TravelDocumentUpdateItem before it is awaited. As an async void method, its caller
        /// cannot await it or catch its exceptions.
        /// </summary>
        public async virtual void DeleteDocument()
        {
            IsBusy = true;

            UserManager.Instance.TravelDocumentUpdateItem.Key = SelectedDocumentKey;
            var result = await UserManager.Instance.DeleteMemberTravelDocument();

            IsBusy = false;

            // A failed result shows the standard error toast. On success this method does nothing
            // further.
            if (!result.DidSucceed)
            {
                ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(result));
            }
        }

        public async virtual Task AddNewDocument(INavigation navigation)
        {
            // NewInstance gives each navigation its own page rather than a shared one.
            var page = DependencyService.Get<IMemberTravelDocumentPage> (DependencyFetchTarget.NewInstance);
			await navigation.PushAsync ((Page)page);
        }
        
        public async virtual Task EditDocument(INavigation navigation, ICustomPicker picker)
        {
            var page = DependencyService.Get<IMemberTravelDocumentPage> (DependencyFetchTarget.NewInstance);
            // The picker position is passed on, which relies on the picker order matching
            // MemberTravelDocuments.
            page.Init(picker.SelectedIndex);
			await navigation.PushAsync ((Page)page);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Selects the default document, or index 0 when there is none. FindIndex matches on issuer
        /// and number, so if an earlier entry has the same pair, that earlier entry is chosen.
        /// </summary>
        private void initializeSelectedIndex()
        {
            var defaultMemberTravelDoc = MemberTravelDocuments?.FirstOrDefault(t => t.Default);

            SelectedDocumentIndex = defaultMemberTravelDoc != null ?
                MemberTravelDocuments.FindIndex(t => t.IssuedByCode == defaultMemberTravelDoc.IssuedByCode &&
                                                      t.DocNumber == defaultMemberTravelDoc.DocNumber)
                                    : 0;
        }

        /// <summary>
        /// A null or empty profile collection gives an empty list and false, so later code never
        /// indexes into a null list.
        /// </summary>
        private void populateTravelDocuments()
        {
            if (UserManager.Instance.Profile.Person.TravelDocuments != null && UserManager.Instance.Profile.Person.TravelDocuments.Items.Count > 0)
            {
                MemberTravelDocuments = UserManager.Instance.Profile.Person.TravelDocuments.Items;
                MemberHasDocuments = true;
            }
            else
            {
                MemberTravelDocuments = new List<PersonTravelDocument>();
                MemberHasDocuments = false;
            }

        }

        /// <summary>
        /// The added case shows the last document in the list. The deleted and updated cases
        /// reselect the default.
        /// </summary>
        private void subscribeToEvents()
        {
            MessagingCenter.Subscribe<UserManagerServiceHelper>(this, "Travel_Document_Added", (sender) =>
            {
                setNewlyAddedDocValues();
                OnMemberTravelDocChanged("Travel_Document_Added");
            });

            MessagingCenter.Subscribe<UserManagerServiceHelper>(this, "Travel_Document_Deleted", (sender) =>
            {
                refreshValues();
                OnMemberTravelDocChanged("Travel_Document_Deleted");
            });

            MessagingCenter.Subscribe<UserManagerServiceHelper>(this, "Travel_Document_Updated", (sender) =>
            {
                refreshValues();
                OnMemberTravelDocChanged("Travel_Document_Updated");
            });
        }

        private void unSubscribeToEvents()
        {
            MessagingCenter.Unsubscribe<UserManagerServiceHelper>(this, "Travel_Document_Added");
            MessagingCenter.Unsubscribe<UserManagerServiceHelper>(this, "Travel_Document_Deleted");
            MessagingCenter.Unsubscribe<UserManagerServiceHelper>(this, "Travel_Document_Updated");
        }

        private void refreshValues()
        {
            // Order matters: the list must be filled before the index is chosen, and the index
            // must be chosen before the fields are copied.
            populateTravelDocuments();
            initializeSelectedIndex();
            PopulateProperties();
        }

        /// <summary>
        /// Shows the last document, e.g. index 2 of 3, while SelectedDocumentIndex keeps its
        /// earlier value.
        /// </summary>
        private void setNewlyAddedDocValues()
        {
            populateTravelDocuments();
            PopulateProperties(MemberTravelDocuments.Count - 1);
        }

        #endregion
	}
}
