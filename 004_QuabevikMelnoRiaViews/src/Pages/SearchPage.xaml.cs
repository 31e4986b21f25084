/*
 * Code-behind for the flight search page. It binds a view model from DependencyService and
 * forwards button and tap events to it. At construction, PageInit receives the currency picker and
 * pax position controls. The view model then creates the animated date selectors and clears the
 * booking manager unless the resource manager reports a deep link. Several handlers force a
 * relayout of Stack and scrollView afterward.
 */
using System;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using Quabevik.MelnoRia.Views.Interfaces.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Quabevik.MelnoRia.Views.Pages {
  public partial class SearchPage : BaseContentPage, ISearchPage {
    private IGoSearchViewModel _vm;

    public StackLayout DepartDateComponent {
      get { return departDateComponent; }
    }

    public StackLayout ReturnDateComponent {
      get { return returnDateComponent; }
    }

    public ScrollView ScrollView {
      get { return scrollView; }
    }

    public IPromoCodeComponent PromoCodeComponent {
      get { return promoCodeComponent; }
    }

    public Button ShowMoreOptionsButton {
      get { return showMoreOptionsButton; }
    }

    public SearchPage():base(false) {
      InitializeComponent();

      _vm = DependencyService.Get<IGoSearchViewModel>();
      _vm.View = this;
      BindingContext = _vm;
      _vm.PageInit(CurrencyPicker, PaxPosition);
      _vm.CreateAnimatedDateSelectors();
      
      // On a deep link, existing booking state is kept.
      if (!Quabevik.MelnoRia.Services.Services.GoResourceManager.GoInstance.IsDeeplink) {
        _vm.ClearBookingManager();
      } 
    }

    public void OnBtnSearchFlights(object o, EventArgs e) {
      _vm.SearchFlights();
    }

    /// <summary>
    /// Discount type visibility and the show-more indexes are reset only after the recent searches
    /// call completes.
    /// </summary>
    public async void OnRecentSearchesClicked(object o, EventArgs e) {
      await _vm.RecentSearches();
      _vm.IsDiscountTypeVisible = false;
      _vm.ClearShowMoreOptionsIndexes();
    }

    /// <summary>
    /// After expanding options, Stack is laid out at its current bounds and scrollView one unit
    /// taller. Passing a changed size makes the scroll view recompute its layout.
    /// </summary>
    public async void OnShowMoreOptionsClicked(object o, EventArgs e)
    {
        _vm.ShowMoreOptions();

		Stack.Layout(new Rectangle(Stack.X, Stack.Y, Stack.Width, Stack.Height));
		scrollView.Layout(new Rectangle(scrollView.X, scrollView.Y, scrollView.Width, scrollView.Height+1));
    }

    /// <summary>
    /// The same relayout as in OnShowMoreOptionsClicked runs after the view model's appearing hook.
    /// </summary>
    protected override void OnAppearing() {
      _vm.SearchPageAppearing();

	    Stack.Layout(new Rectangle(Stack.X, Stack.Y, Stack.Width, Stack.Height));

	    scrollView.Layout(new Rectangle(scrollView.X, scrollView.Y, scrollView.Width, scrollView.Height+1));
	}
    
    /// <summary>
    /// A tap reruns PageInit with the same two controls used in the constructor.
    /// </summary>
    void TapGestureRecognizer_Tapped(object sender, System.EventArgs e) {
      this._vm.PageInit(CurrencyPicker, PaxPosition);
    }
  }
}
