/*
 * Code-behind for a seat map page tied to one journey and segment index. Init creates the view
 * model through IViewModelFactory, binds it and builds the page. Seat map construction starts on a
 * background task. The appearing, disappearing and cleanup handlers call into that view model, so
 * Init has to run before the page is shown; the parameterless constructor leaves _vm null.
 */
using System;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Factories;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using Quabevik.MelnoRia.Services.Helpers;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Quabevik.MelnoRia.Views.Pages {
  public partial class SeatMapPage : BaseContentPage, ISeatMapPage {
    private ISeatMapViewModel _vm;

    #region IPagePartials

    public Grid PaxSelectorGrid {
      get { return paxSelectorGrid; }
    }

    public IIconFontLabel SelectorArrow {
      get { return selectorArrow; }
    }
    
    public Picker PaxSelector {
      get { return paxSelector; }
    }

    public IIconFontLabel CheckIconLabel {
      get { return checkIconLabel; }
    }

    public Label PaxSelectorLabel {
      get { return paxSelectorLabel; }
    }

    public Grid RootGrid {
      get { return rootGrid; }
    }

    public StackLayout SeatFeesBar {
      get { return seatFeesBar; }
    }
    
    public ScrollView ScrollView {
      get { return scrollView; }
    }

    #endregion

    /// <summary>
    /// No view model is created here, so a caller must call Init before the lifecycle handlers
    /// touch _vm.
    /// </summary>
    public SeatMapPage() : base(true) {
    }

    public SeatMapPage(int journeyIndex, int segmentIndex) : base(true) {
      Init(journeyIndex, segmentIndex);
     }

    /// <summary>
    /// BindingContext and IsBusy are set before InitializeComponent, so the XAML bindings find the
    /// view model as soon as they are created. Fees bar, pax selector and metric setup follow the
    /// component load. Exceptions are reported to GoAppCenter, so Init can return with a partly
    /// built page.
    /// </summary>
    public void Init(int journeyIndex, int segmentIndex) {
      try {
        var factory = DependencyService.Get<IViewModelFactory>();

        _vm = factory.CreateSeatMapPageViewModel(journeyIndex, segmentIndex);
        _vm.SeatMapPage = this;
        BindingContext = _vm;
        _vm.IsBusy = true;

        InitializeComponent();
        _vm.LoadSeatFeesBar();
        _vm.CreatePaxSelector();
        _vm.AddMetric();
        // ConstructSeatMap runs on a thread-pool thread without being awaited, so Init returns
        // first. Exceptions from it are not caught by this try block.
        Task.Run(() => _vm.ConstructSeatMap());
        _vm.SubscribeToNavigationEvents();
      } catch (Exception e) {
        GoAppCenter.Instance.SendException(e);
      }
      
    }

    public override void OnCleanUp() {
      base.OnCleanUp();
      _vm.UnSubscribeFromNavigationEvents();
      _vm.UnSubscribeFromSeatNavigationEvents();
    }
    

    /// <summary>
    /// The scroll to the top is queued on the main thread. Any exception in this handler is
    /// silently swallowed.
    /// </summary>
    protected override void OnAppearing() {
      try {
        base.OnAppearing();
        _vm.SeatMapPageAppearing();

        Device.BeginInvokeOnMainThread(() => {
          ScrollView.ScrollToAsync(0, 0, true);
        });

      } catch { }
    }

    /// <summary>
    /// UnSubscribeFromSeatNavigationEvents is called both here and in OnCleanUp.
    /// </summary>
    protected override void OnDisappearing() {
      base.OnDisappearing();
      _vm.Unsubscribe();
      _vm.UnSubscribeFromSeatNavigationEvents();
    }

  }
}
