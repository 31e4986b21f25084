/*
 * Runs the meal (refreshment) booking page. It loads the meal options and the saved meal
 * preferences through IGoResourceService, fills the pickers and grid that the page passes in, and
 * draws one row per booked meal with edit and delete icons. PageInit must run before Init, because
 * Init and the methods it calls write to those pickers and that grid, and View must be set before
 * either. AvailableSSRs converts between the meal names shown in the picker and the SSR codes the
 * service expects, and editpreferredSSR decides whether a save is an add or an update. Saving
 * posts the meal, then reloads the list and rebuilds the grid. Deleting asks the view to confirm,
 * then deletes, reloads and rebuilds.
 */
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using Quabevik.MelnoRia.Services;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Interfaces;
using Quabevik.MelnoRia.Services.Models;
using Quabevik.MelnoRia.Services.Services;
using Quabevik.MelnoRia.Views.Interfaces.ViewModels;
using Quabevik.MelnoRia.Views.Interfaces.Views;
using Quabevik.MelnoRia.ViewModels;
using Rg.Plugins.Popup.Pages;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    public class BookingRefreshmentsViewModel : BaseViewModel, IBookingRefreshmentsViewModel
    {
        /// <summary>
        /// Page interface this view model uses to switch between the add, edit and add-only
        /// layouts. Init, the commands and the tap handlers call it without a null check.
        /// </summary>
        public virtual IBookingRefreshments View { get; set; }

        // icommand
        public ICommand SaveRefreshmentCommand { get; private set; }
        public ICommand ShowFormCommand { get; private set; }
        public ICommand AddRefreshmentCommand { get; private set; }
        public ICommand CancelCommand { get; private set; }


        private ICommand _deleteRefreshmentCommand;
        /// <summary>
        /// Set through the base class's SetObservableProperty, unlike the command properties above,
        /// which are only assigned in the constructor.
        /// </summary>
        public ICommand DeleteRefreshmentCommand
        {
            get => _deleteRefreshmentCommand;
            set => SetObservableProperty(ref _deleteRefreshmentCommand, value);
        }
        private ICommand _editRefreshmentCommand;
        /// <summary>
        /// The command parameter is the SSR code of the meal to edit. It is routed to
        /// editRefreshment.
        /// </summary>
        public ICommand EditRefreshmentCommand
        {
            get => _editRefreshmentCommand;
            set => SetObservableProperty(ref _editRefreshmentCommand, value);
        }


        //changable elements
        private bool _isRefreshmentAvailable = true;
        /// <summary>
        /// True when the last list load found preferences. Cancel reads it to choose between
        /// returning to the list with the add form and showing the add-only layout.
        /// </summary>
        public bool IsRefreshmentAvailable
        {
            get => _isRefreshmentAvailable;
            set => SetObservableProperty(ref _isRefreshmentAvailable, value);
        }
        private string _myPageLabel = "Please fill the required fields to add a new requirment.";
        public string MyPageLabel
        {
            get => _myPageLabel;
            set => SetObservableProperty(ref _myPageLabel, value);
        }
        /// <summary>
        /// Each entry pairs one passenger with that passenger's meal preferences.
        /// GetRefreshmentList replaces the whole collection through RefreshmentListDetails on every
        /// load that finds preferences.
        /// </summary>
        public ObservableCollection<GoPassengerRefreshments> _objRefreshmentCollection { get; set; } = new ObservableCollection<GoPassengerRefreshments>();
        public ObservableCollection<GoPassengerRefreshments> RefreshmentListDetails
        {
            get => _objRefreshmentCollection;
            set
            {
                _objRefreshmentCollection = value;
                OnPropertyChanged(nameof(RefreshmentListDetails));
            }
        }

        /// <summary>
        /// Resolved once in the constructor. The three pickers stay null until PageInit stores the
        /// page's controls.
        /// </summary>
        private IGoResourceService _goResourceService;
        private ICustomPicker refreshmentPicker, quantityPicker, PassengerPicker;
        /// <summary>
        /// Raw response from the last successful GetRefreshmentList call, kept with its login
        /// person ID and all preferences.
        /// </summary>
        private GetRefreshmentList _lstrefreshmentDetals;
        public GetRefreshmentList lstrefreshmentDetals { get => _lstrefreshmentDetals; set { _lstrefreshmentDetals = value; OnPropertyChanged(nameof(lstrefreshmentDetals)); } }
        /// <summary>
        /// Placeholder grid until PageInit swaps in the page's own grid, which BindList then fills.
        /// </summary>
        public Grid _RefreshmentGridView = new Grid();
        public Grid RefreshmentGridView
        {
            get => _RefreshmentGridView;
            set => SetObservableProperty(ref _RefreshmentGridView, value);
        }
        /// <summary>
        /// FetchPassengerList adds the signed-in user here. GetRefreshmentList matches passengers
        /// by PersonKey or PassengerId, and AddRefreshment indexes into this list to match the
        /// passenger picker.
        /// </summary>
        public List<GoPassenger> GoPassengers { get; set; } = new List<GoPassenger>();

        /// <summary>
        /// Both colours are read from the application resources when the view model is built, so
        /// Application.Current and these resource keys must already exist.
        /// </summary>
        public Color BrandColor = (Color)Xamarin.Forms.Application.Current.Resources["BrandPrimary"];
        public Color BrandSecondaryColor = (Color)Xamarin.Forms.Application.Current.Resources["BrandSecondary"];

        private List<SSRsTypeMealData> _AvailableSSRs;
        /// <summary>
        /// Meal options that have a fee code. A meal's name is what the refreshment picker shows,
        /// and its ssrCode is what the post, delete and name lookups use.
        /// </summary>
        public List<SSRsTypeMealData> AvailableSSRs
        {
            get => _AvailableSSRs;
            set
            {
                _AvailableSSRs = value;
                OnPropertyChanged(nameof(AvailableSSRs));
            }
        }

        public int _QuantityPickerSelectedIndex;
        public int QuantityPickerSelectedIndex
        {
            get => _QuantityPickerSelectedIndex;
            set
            {
                _QuantityPickerSelectedIndex = value;
            }

        }

        /// <summary>
        /// Add and Save run the same method. AddRefreshment tells an update from an add by a
        /// non-empty editpreferredSSR.
        /// </summary>
        public BookingRefreshmentsViewModel() : base(false, false)
        {
            // DependencyService must have an IGoResourceService registered, because every server
            // call goes through this field.
            _goResourceService = DependencyService.Get<IGoResourceService>();
            EditRefreshmentCommand = new Command<string>(async (obj) =>
            {
                editRefreshment(obj);

            });
            AddRefreshmentCommand = new Command(AddRefreshment);

            SaveRefreshmentCommand = new Command(AddRefreshment);
            CancelCommand = new Command(hideRefreshmentForm);
            ShowFormCommand = new Command(showForm);
        }
        private void RefreshmentPicker_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Called to Initialise the ViewModel...like to initialise the UI of your pages.
        /// </summary>
        public async void Init()
        {
            try
            {
                base.Init();
                // Takes the profile person key, or the user-details key when the profile key is
                // null. It must be set before FetchPassengerList copies it into the signed-in
                // passenger and before GetRefreshmentList matches passengers on it.
                LoggedInPersonKey = UserManager.Instance.Profile.Person.Key != null ? UserManager.Instance.Profile.Person.Key : GoResourceManager.GoInstance.UserDetails.personKey;
                FetchPassengerList();
                // Meals load before the list so that GetRefreshmentList can turn each preference's
                // SSR code into a display name.
                await GetMealsDataFromServer();
                InitializeRefreshmentPicker();
                InitializeQuantityPicker();
                var response = await GetRefreshmentList();
                // On success the form is reset to no meal, no quantity and the first passenger,
                // and the grid is drawn. On failure GetRefreshmentList has already set the
                // add-only layout, and it is set again here.
                if (response.DidSucceed)
                {
                    View.displayAddForm();
                    QuantityPickerSelectedIndex = -1;
                    refreshmentPicker.SelectedIndex = -1;
                    PassengerPicker.SelectedIndex = 0;
                    BindList();
                }
                else
                {
                    View.ShowOnlyAddForm();
                }

            }
            catch (Exception ex)
            {
                // Any failure during start-up is reported, not rethrown. Because Init is async
                // void, a caller cannot await it or catch its errors.
                GoAppCenter.Instance.SendException(ex);

            }


        }
        /// <summary>
        /// Called to initialise the page.
        /// </summary>
        /// <param name="refreshmentPicker">The refreshmentpicker.</param>
        /// <param name="quantityPicker">The quantity picker.</param>
        /// <param name="rootStack">The pageRoot container.</param>
        public void PageInit(ICustomPicker refreshmentPicker, ICustomPicker quantityPicker, ICustomPicker passengerpicker, Grid refreshmentgridlist, StackLayout rootStack)
        {
            // Stores the page's controls. The passenger picker gets its index set right away, so
            // it must not be null; the refreshment picker is null-checked only for the event
            // wiring.
            this.refreshmentPicker = refreshmentPicker;
            this.quantityPicker = quantityPicker;
            PassengerPicker = passengerpicker;
            PassengerPicker.SelectedIndex = 0;
            RefreshmentGridView = refreshmentgridlist;

            if (this.refreshmentPicker != null)
            {
                // Removing the handler before adding it keeps a single subscription if PageInit
                // runs more than once, because delegates made from the same method on the same
                // instance compare equal.
                this.refreshmentPicker.SelectedIndexChanged -= (RefreshmentPicker_SelectedIndexChanged);
                this.refreshmentPicker.SelectedIndexChanged += (RefreshmentPicker_SelectedIndexChanged);
            }
        }
        /// <summary>
        /// Fills the picker with the text "1" to maxquantity, three by default. Picker index i
        /// stands for quantity i + 1, and both AddRefreshment and the edit paths depend on that.
        /// The list is cleared first so a repeat call does not duplicate it.
        /// </summary>
        private void InitializeQuantityPicker(int maxquantity = 3)
        {
            quantityPicker.Items.Clear();
            for (var i = 1; i <= maxquantity; i++)
            {
                quantityPicker.Items.Add(i.ToString());
            }

        }

        public void BindList()
        {
            // A null or empty list skips the rebuild, so the grid keeps whatever rows it already
            // had.
            if (RefreshmentListDetails?.Count > 0)
            {
                RefreshmentGridView.Children.Clear();
                // i is the outer grid's row, one per passenger. j is the row inside a passenger's
                // grid.
                int i = 0;                
                foreach (GoPassengerRefreshments temp in RefreshmentListDetails)
                {
                    // Each meal takes two inner rows: its content, then a 0.5-high separator. Two
                    // meals use rows 0 and 1, then 2 and 3.
                    int j = 0;
                    var RefreshmentGrid = new Grid
                    {
                        Padding = 0,
                        BackgroundColor = Color.Transparent,
                    };

                    // The star widths split the row 7:1:1:1. Column 1 shows the meal's quantity
                    // number.
                    RefreshmentGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.7, GridUnitType.Star) }); // SSR name
                    RefreshmentGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.1, GridUnitType.Star) }); // "Qty: " label
                    RefreshmentGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.1, GridUnitType.Star) }); // Edit Button
                    RefreshmentGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.1, GridUnitType.Star) }); // Delete Button
                    foreach (var refreshment in temp.PSSRlist)
                    {
                        // The tap handlers below capture this local and temp, so each icon acts on
                        // its own row's meal and passenger.
                        var TempRefresh = refreshment;

                        var refrshmentName = new Label
                        {
                            Margin = new Thickness(15, 0, 0, 0),
                            Text = TempRefresh.preferredSSRFullName,
                            LineBreakMode = LineBreakMode.WordWrap,
                            HorizontalOptions = LayoutOptions.Fill,
                            HorizontalTextAlignment = TextAlignment.Start,
                            TextColor = BrandSecondaryColor,
                            FontSize = 16
                        };

                        var refrshmentQuantity = new Label
                        {
                            Text = TempRefresh.quantity.ToString(),
                            LineBreakMode = LineBreakMode.TailTruncation,
                            HorizontalOptions = LayoutOptions.Fill,
                            HorizontalTextAlignment = TextAlignment.Center,
                            VerticalTextAlignment = TextAlignment.Center,
                            TextColor = BrandSecondaryColor,
                            FontSize = 16,
                        };

                        var COLegIcon = new Image
                        {
                            Source = "edit_icon.png",
                            VerticalOptions = LayoutOptions.Center,
                            HorizontalOptions = LayoutOptions.Center,
                            Aspect = Aspect.Fill,
                            HeightRequest = 20,
                            WidthRequest = 20,
                        };

                        var COLegIconTapGestureRecognizer = new TapGestureRecognizer();
                        // Puts the form in edit mode for this row's meal. It does the same as
                        // editRefreshment but searches only this passenger's meals.
                        COLegIconTapGestureRecognizer.Tapped += (s, e) =>
                        {
                            try
                            {
                                editpreferredSSR = TempRefresh.preferredSSR;
                                View.displayEditForm();
                                var preferredSSRFull = temp.PSSRlist.FirstOrDefault(p => p.preferredSSR == TempRefresh.preferredSSR)
                                                                                       .preferredSSRFullName;
                                // IndexOf returns -1 when the display name is not in the picker,
                                // for example when the code had no match in AvailableSSRs and the
                                // name is null. No meal is then selected.
                                refreshmentPicker.SelectedIndex = refreshmentPicker.Items.IndexOf(preferredSSRFull);

                                // Turns the quantity back into a picker index. A quantity of 2
                                // gives index 1.
                                quantityPicker.SelectedIndex = TempRefresh.quantity - 1;
                            }
                            catch (Exception ex)
                            {
                                GoAppCenter.Instance.SendException(ex);
                            }
                            IsBusy = false;
                        };
                        COLegIcon.GestureRecognizers.Add(COLegIconTapGestureRecognizer);

                        var deleteIcon = new Image
                        {
                            Source = "delete_icon.png",
                            VerticalOptions = LayoutOptions.Center,
                            HorizontalOptions = LayoutOptions.Center,
                            Aspect = Aspect.Fill,
                            HeightRequest = 20,
                            WidthRequest = 20,
                        };
                        var deleteIconTapGestureRecognizer = new TapGestureRecognizer();
                        // Uses PassengerId when it is positive, the signed-in key for any other
                        // known passenger, and the preference's own personId when no passenger
                        // matched.
                        deleteIconTapGestureRecognizer.Tapped += (s, e) =>
                        {
                            try
                            {
                                // A passenger with a positive PassengerId is deleted by that ID.
                                // The signed-in traveller's meals use that traveller's person key;
                                // any other passenger's meal uses its own personId.
                                deleteRefreshment(temp.GoPassenger?.PassengerId > 0? temp.GoPassenger?.PassengerId.ToString()
                                                : temp.GoPassenger != null ? LoggedInPersonKey : TempRefresh.personId.ToString(), TempRefresh.preferredSSR);
                                // deleteRefreshment returns at its first await, the confirmation,
                                // so this rebuild draws the list as it stands. After a delete
                                // succeeds, deleteRefreshment reloads and rebuilds the grid
                                // itself.
                                BindList();
                            }
                            catch (Exception ex)
                            {
                                GoAppCenter.Instance.SendException(ex);
                            }
                            IsBusy = false;
                        };
                        deleteIcon.GestureRecognizers.Add(deleteIconTapGestureRecognizer);

                        // The content row: name, quantity, edit icon and delete icon in columns 0
                        // to 3 of row j.
                        RefreshmentGrid.Children.Add(refrshmentName, 0, j);
                        RefreshmentGrid.Children.Add(refrshmentQuantity, 1, j);
                        RefreshmentGrid.Children.Add(COLegIcon, 2, j);
                        RefreshmentGrid.Children.Add(deleteIcon, 3, j);

                        // Each Add call appends one row definition, so the count of row
                        // definitions stays in step with j.
                        RefreshmentGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
      
                        j++;

                        BoxView seprator = new BoxView
                        {
                            BackgroundColor = BrandColor,
                            HeightRequest = 0.5,
                            VerticalOptions = LayoutOptions.Center,
                            HorizontalOptions = LayoutOptions.Fill,
                        };

                        // The separator goes on the next row and spans all four columns.
                        RefreshmentGrid.Children.Add(seprator, 0, j);
                        Grid.SetColumnSpan(seprator, 4);
                        j++;

                        RefreshmentGrid.RowDefinitions.Add(new RowDefinition { Height = 0.5 });

                    }
                    // The passenger's finished inner grid goes into column 0 of outer row i.
                    RefreshmentGridView.Children.Add(RefreshmentGrid, 0, i);
                    RefreshmentGridView.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                    i++;
                }
            }
        }

        /// <summary>
        /// Returns the service's raw content even after filtering. It returns null when the service
        /// gives nothing or the call throws; AvailableSSRs is then left as it was.
        /// </summary>
        public virtual async Task<SSRsTypeMealData> GetMealsDataFromServer()
        {
            SSRsTypeMealData Content = null;
            try
            {
                Content = await _goResourceService.GetMealsDataFromServer();

                if (Content != null)
                {
                    AvailableSSRs = Content.Data.ToList();

                    if (AvailableSSRs?.Count > 0)
                    {
                        // Entries without a fee code are dropped, so they never reach the picker
                        // or the name lookups.
                        AvailableSSRs = AvailableSSRs.Where(x => x.feeCode != null)?.ToList();                        
                    }
                    // The entry with this code gets a fixed display name. Because the picker shows
                    // names and AddRefreshment matches on them, this name is the one that travels
                    // back to the code.
                    if (AvailableSSRs.Any(x => x.ssrCode == "CNBF"))
                    {
                        AvailableSSRs.FirstOrDefault(x => x.ssrCode == "CNBF").name = "Continental Meal";
                    }

                }
                return Content;
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);

                return Content;
            }
        }


        /// <summary>
        /// Passes a successful result through unchanged. A failure is replaced by a new failed
        /// Result with no response object.
        /// </summary>
        public async Task<Result> GetPassengerList()
        {
            Result result = await _goResourceService.GetPassengerList();
            if (result.DidSucceed)
            {
                return result;
            }
            else
            {
                return new Result { DidSucceed = false, ResponseObject = null };
            }
        }

        /// <summary>
        /// Adds the signed-in user as a passenger with their person key and name but no PassengerId
        /// set here. A later save for this passenger therefore sends the person key.
        /// </summary>
        public void FetchPassengerList()
        {
            IsBusy = true;
            try
            {
                GoPassengers.Add(new GoPassenger
                {
                    PersonKey = LoggedInPersonKey,
                    FirstName = GoResourceManager.GoInstance.UserDetails.name.first,
                    LastName = GoResourceManager.GoInstance.UserDetails.name.last,
                    Title = GoResourceManager.GoInstance.UserDetails.name.title,
                });
                foreach (var gopassenger in GoPassengers)
                {
                    // Only passengers with a non-empty FullName get a picker entry. AddRefreshment
                    // applies the same filter when it turns the picker index back into a
                    // passenger.
                    if (!string.IsNullOrEmpty(gopassenger.FullName))
                        PassengerPicker.Items.Add(gopassenger.FullName);
                }
                PassengerPicker.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
            IsBusy = false;
        }
        /// <summary>
        /// Reloads the meals, then adds each non-empty name to the picker in AvailableSSRs order. A
        /// null AvailableSSRs throws and the exception is reported.
        /// </summary>
        private async void InitializeRefreshmentPicker()
        {
            try
            {
                await GetMealsDataFromServer();

                foreach (var ele in AvailableSSRs)
                {
                    if (!string.IsNullOrEmpty(ele.name))
                        refreshmentPicker.Items.Add(ele.name);
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        }
        /// <summary>
        /// Resets the form to add mode: edit code cleared, no meal or quantity, first passenger.
        /// AddRefreshment also calls it after a successful save.
        /// </summary>
        private void showForm()
        {

            View.AddReMorefreshment();
            editpreferredSSR = string.Empty;
            QuantityPickerSelectedIndex = -1;
            quantityPicker.SelectedIndex = -1;
            refreshmentPicker.SelectedIndex = -1;
            PassengerPicker.SelectedIndex = 0;
        }
        /// <summary>
        /// Leaves edit mode. With saved refreshments it returns to the list and add form; otherwise
        /// it shows the add-only layout.
        /// </summary>
        private void hideRefreshmentForm(object obj)
        {
            editpreferredSSR = string.Empty;
            if (IsRefreshmentAvailable)
            {
                View.displayAddForm();
            }
            else
            {
                View.hideFormWithShowOnlyAddForm();
            }
        }
        private async void AddRefreshment()
        {
            IsBusy = true;
            // Both a meal and a quantity must be chosen. Otherwise a toast names the first missing
            // one, checking meal before quantity.
            if (((refreshmentPicker.SelectedIndex != -1) && (quantityPicker.SelectedIndex != -1)))
            {
                try
                {
                    var Refreshment = refreshmentPicker.Items[refreshmentPicker.SelectedIndex].ToString();
                    // The passenger selected in the picker is used. The picker lists the
                    // passengers with a full name in order; with none selected, the first passenger.
                    var passengerid = (GoPassengers.Where(p => !string.IsNullOrEmpty(p.FullName)).ElementAtOrDefault(PassengerPicker.SelectedIndex) ?? GoPassengers[0]).PassengerId;
                    // A positive PassengerId is sent when there is one; otherwise the signed-in
                    // person key is sent.
                    var personId = passengerid > 0 ? passengerid.ToString() : LoggedInPersonKey;
                    // Turns the picker text back into an SSR code with a case-insensitive match.
                    // No match, or two meals with the same name, throws, and the catch below
                    // reports it.
                    var PreferedSSr = AvailableSSRs.SingleOrDefault(e => e.name.ToUpper() == Refreshment.ToUpper()).ssrCode;
                    // Picker index 2 becomes quantity 3.
                    var Quantity = int.Parse(quantityPicker.SelectedIndex.ToString()) + 1;
                    // The same preference type string is passed to both the post and the delete
                    // calls.
                    string PrefrenceTypeId = "Meal";

                    // The same POST is used for both add and edit.
                    var response = await _goResourceService.PostRefreshment(personId,
                                                                                PrefrenceTypeId,
                                                                                PreferedSSr,
                                                                                Quantity);
                    // A save counts as successful only when DidSucceed is true and a response
                    // object came back. Anything else falls through to the error toast.
                    if (response?.DidSucceed == true && response?.ResponseObject != null)
                    {
                        string msg = "Refreshment is added successfully";
                        // The message is chosen before showForm clears editpreferredSSR.
                        if (!String.IsNullOrEmpty(editpreferredSSR))
                        {
                            msg = "Refreshment is updated successfully";
                        }
                        // When an edit changes the meal to a different SSR, the new one has just
                        // been posted, so the old one is deleted from the same passenger to avoid
                        // keeping both. If the meal is unchanged, the POST alone updates the
                        // quantity.
                        if (!String.IsNullOrEmpty(editpreferredSSR) && PreferedSSr != editpreferredSSR)
                        {
                            await _goResourceService.DeleteRefreshment(personId, PrefrenceTypeId, editpreferredSSR);
                        }
                        // Resets the form before reloading, so a save leaves the form in add mode.
                        showForm();
                        var response1 = await GetRefreshmentList();
                        // The success toast and the grid rebuild happen only when the reload finds
                        // preferences. Otherwise GetRefreshmentList has already switched to the
                        // add-only layout.
                        if (response1.DidSucceed)
                        {
                            ToastManager.Instance.ShowToast(new Toast
                            {
                                Title = "Refreshments",
                                Description = msg,
                                Type = Plugin.Toasts.ToastNotificationType.Info
                            });
                            BindList();
                        }

                        // The success path resets busy, hides the form and returns early, so it
                        // skips the shared reset at the end.
                        IsBusy = false;
                        View.hideForm();
                        IsRefreshmentAvailable = true;
                        return;
                    }
                    ToastManager.Instance.ShowToast(new Toast
                    {
                        Title = "Sorry",
                        Description = "There is some problem, please try again later",
                        Type = Plugin.Toasts.ToastNotificationType.Error

                    });
                }
                catch (Exception ex)
                {
                    GoAppCenter.Instance.SendException(ex);
                    // Also closes any loading dialog when the save throws.
                    global::MelnoRia.Services.DllCode.MobileViewModels.Services.Managers.UserDialogsManager.Instance.HideLoadingDialog();
                }
            }
            else if (refreshmentPicker.SelectedIndex < 0)
            {
                ToastManager.Instance.ShowToast(new Toast
                {
                    Title = "Sorry",
                    Description = "Please select meals",
                    Type = Plugin.Toasts.ToastNotificationType.Info
                });
              
            }
            else if (quantityPicker.SelectedIndex < 0)
            {
                ToastManager.Instance.ShowToast(new Toast
                {
                    Title = "Sorry",
                    Description = "Please select quantity",
                    Type = Plugin.Toasts.ToastNotificationType.Info
                });
            }
            // Ends busy on the validation and failure paths.
            IsBusy = false;
        }
        /// <summary>
        /// Does nothing when the user declines the confirmation.
        /// </summary>
        private async void deleteRefreshment(string PersonID, string preferredSSR)
        {
            if (await View.ConfirmDelete())
            {
                IsBusy = true;
                try
                {
                    var PrefrenceTypeId = "Meal";
                    var response = await _goResourceService.DeleteRefreshment(PersonID, PrefrenceTypeId, preferredSSR);
                    // A delete counts as successful only when DidSucceed is true and Errors is
                    // null.
                    if (response.DidSucceed && response.Errors == null)
                    {
                        ToastManager.Instance.ShowToast(new Toast
                        {
                            Title = "Refreshments",
                            Description = "Refreshment is deleted successfully",
                            Type = Plugin.Toasts.ToastNotificationType.Info
                        });
                        // Reloads from the server, then redraws the grid from the reloaded list.
                        await GetRefreshmentList();
                        BindList();
                    }
                    else
                    {
                        ToastManager.Instance.ShowToast(new Toast
                        {
                            Title = "Error",
                            Description = "Thier is some problem Please try After Some time",
                            Type = Plugin.Toasts.ToastNotificationType.Error
                        });
                    }
                }
                catch (Exception ex)
                {
                    GoAppCenter.Instance.SendException(ex);
                }
                IsBusy = false;
            }
        }
        /// <summary>
        /// SSR code of the meal being edited. Null or empty means add mode. The edit paths set it;
        /// showForm and hideRefreshmentForm clear it.
        /// </summary>
        public string editpreferredSSR { get; set; }
        /// <summary>
        /// Searches every passenger's preferences for the first one with this code. The passenger
        /// picker is not changed.
        /// </summary>
        private void editRefreshment(string preferredSSR)
        {
            try
            {
                editpreferredSSR = preferredSSR;
                View.displayEditForm();
                var preferredSSRFull = RefreshmentListDetails.SelectMany(x => x.PSSRlist)
                                                             .FirstOrDefault(p => p.preferredSSR == preferredSSR)
                                                             .preferredSSRFullName;
                refreshmentPicker.SelectedIndex = refreshmentPicker.Items.IndexOf(preferredSSRFull);

                var quantity = RefreshmentListDetails.SelectMany(x => x.PSSRlist)
                                                             .FirstOrDefault(p => p.preferredSSR == preferredSSR)
                                                             .quantity;
                // Keeps -1 as "no quantity" and otherwise turns the quantity into an index, so 1
                // gives index 0. If no preference has the code, the lookup above throws after the
                // edit form is shown, and the exception is reported.
                quantityPicker.SelectedIndex = (quantity != -1) ? quantity - 1 : -1;
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }

        }

        public virtual async Task<Result> GetRefreshmentList()
        {
            try
            {
                IsBusy = true;

                //Getting GetRefreshmentList from the server.
                var Content = await _goResourceService.GetRefreshmentList();
                if (Content != null)
                {
                    lstrefreshmentDetals = Content;
                    // Succeeds only when the response has at least one preference. A null or empty
                    // response reaches the add-only branch below.
                    if (this.lstrefreshmentDetals != null && this.lstrefreshmentDetals.data?.preference.Any() == true)
                    {
                        RefreshmentListDetails = new ObservableCollection<GoPassengerRefreshments>();

                        // The signed-in person's preferences come first, grouped and paired with
                        // the passenger whose PersonKey equals LoggedInPersonKey.
                        foreach (var temp in ConvertListGroup(this.lstrefreshmentDetals.data.preference.Where(x => x.personId == this.lstrefreshmentDetals.data.loginPersonID).ToList()))
                        {
                            RefreshmentListDetails.Add(new GoPassengerRefreshments { GoPassenger = GoPassengers.FirstOrDefault(x => x.PersonKey == LoggedInPersonKey), PSSRlist = temp.Preferences });
                        }
                        // Every other person's group is paired with the passenger whose
                        // PassengerId equals the group's PersonID. FirstOrDefault leaves
                        // GoPassenger null when none matches.
                        foreach (var temp in ConvertListGroup(this.lstrefreshmentDetals.data.preference.Where(x => x.personId != this.lstrefreshmentDetals.data.loginPersonID).ToList()))
                        {
                            RefreshmentListDetails.Add(new GoPassengerRefreshments { GoPassenger = GoPassengers.FirstOrDefault(x => x.PassengerId == temp.PersonID), PSSRlist = temp.Preferences });
                        }
                        foreach (Preference refreshment in RefreshmentListDetails.SelectMany(x => x.PSSRlist))
                        {
                            // Fills each display name from AvailableSSRs by code. An unknown code
                            // gets a null name, and a code listed twice makes SingleOrDefault
                            // throw, which returns failure through the catch.
                            refreshment.preferredSSRFullName = AvailableSSRs.SingleOrDefault(e => e.ssrCode == refreshment.preferredSSR)?.name;
                        }
                        IsRefreshmentAvailable = true;
                        View.displayAddForm();
                        IsBusy = false;
                        return new Result { DidSucceed = true };
                    }
                }

                // No response or no preferences: the add-only layout is shown and
                // IsRefreshmentAvailable is set false, which Cancel relies on.
                IsRefreshmentAvailable = false;
                View.ShowOnlyAddForm();
                IsBusy = false;
                return new Result { DidSucceed = false };
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);

                IsBusy = false;
                return new Result { DidSucceed = false };
            }
        }
        /// <summary>
        /// Static table from meal SSR code to display name. Several codes share the name "Generic
        /// Meal".
        /// </summary>
        public static Dictionary<string, string> MealsSsrDisplayNames = new Dictionary<string, string>
        {
            ["FEST"] = "Festive Meal",
            ["GCNV"] = "All Day Non VEG Combo Meal",
            ["GCVG"] = "All Day VEG Combo Meal",
            ["JNML"] = "Jain Sandwich",
            ["OLNB"] = "Non VEG SUB and Coke",
            ["OLNS"] = "Non VEG Sandwich and Coke",
            ["OLSC"] = "Samosa and Chai",
            ["OLVB"] = "VEG SUB and Coke",
            ["OLVS"] = "VEG Sandwich and Coke",
            ["SAVO"] = "Samosa Savory",
            ["SUNV"] = "Non VEG SUB Roll",
            ["SUVG"] = "VEG SUB Roll",
            ["SWNV"] = "Non VEG Sandwich",
            ["SWVG"] = "VEG Sandwich",
            ["GBPX"] = "Generic Meal",
            ["GVPX"] = "Generic Meal",
            ["GBLM"] = "Generic Meal",
            ["GVLM"] = "Generic Meal",
            ["PMVG"] = "Veg Tortilla + Coke",
            ["PMNV"] = "NVeg Tortilla + Coke",
            ["SSVG"] = "Smart Snack Veg",
            ["SSNV"] = "Smart Snack NV",
            ["KDML"] = "Smart Kid Bag (no meal)",
            ["CCOB"] = "Celebration Cake On Board"
        };

        /// <summary>
        /// Empty until Init sets it.
        /// </summary>
        public string LoggedInPersonKey { get; set; } = string.Empty;
        /// <summary>
        /// A null list gives an empty result. Groups follow the order in which each personId first
        /// appears, so persons A, B, A give group A with two preferences, then group B with one.
        /// </summary>
        public List<GoPassengerRefreshmentGroup> ConvertListGroup(List<Preference> list)
        {
            if (list == null)
            {
                return new List<GoPassengerRefreshmentGroup>();
            }

            return list.GroupBy(x => x.personId)
                .Select(y => new GoPassengerRefreshmentGroup
                {
                    PersonID = y.Key,
                    Preferences = y.ToList()
                }).ToList();
        }
    }
}
