/*
 * Code-behind for the review-and-confirm page. It builds summary components from a fresh view
 * model and tears down that view model's subscriptions on cleanup. After binding, the constructor
 * calls BuildIt and then appends a convenience fee component, only when ConvenienceFeeCost is set,
 * and a fare rules component to summariesComponent. The same build-and-append sequence runs again
 * on every BindingContextChanged. Navigation events are subscribed at construction and
 * unsubscribed in OnCleanUp.
 */
using System;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Views.Components;
using Quabevik.MelnoRia.Views.Interfaces;
using Quabevik.MelnoRia.Views.Interfaces.Components;
using Quabevik.MelnoRia.Views.Interfaces.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Quabevik.MelnoRia.Views.Pages {
  public partial class ReviewAndConfirmPage : BaseContentPage, IReviewAndConfirmPage {
    private IGoReviewAndConfirmViewModel vm;

    public StackLayout SummariesComponent {
      get { return summariesComponent; }
    }

    public StackLayout TAndCStack {
      get { return tAndCStack; }
    }

    public ReviewAndConfirmPage():base(false) {
      InitializeComponent();
      
      // NewInstance gives each page its own view model rather than a shared one.
      vm = DependencyService.Get<IGoReviewAndConfirmViewModel>(DependencyFetchTarget.NewInstance);
      vm.View = this;
      BindingContext = vm;
      vm.BuildIt();
      
      if (vm.ConvenienceFeeCost != null)
        addConvenienceFeeComponent();

      AddFeeRulesComponent();

      // The handler does not remove earlier children, so each binding context change appends
      // another fare rules component, and another fee component when a fee cost is set.
      this.BindingContextChanged += (sender, e) => {
        vm.BuildIt();
        
        if (vm.ConvenienceFeeCost != null)
          addConvenienceFeeComponent();

        this.AddFeeRulesComponent();
      };
      
      vm.SubscribeToNavigationEvents();
    }

    /// <summary>
    /// UnSubscribe runs only while the view model still names this page as its View. Any exception
    /// during cleanup is reported to GoAppCenter instead of propagating.
    /// </summary>
    public override void OnCleanUp() {
      try {
        base.OnCleanUp();
        this.vm.UnSubscribeToNavigationEvents();
        if (ReferenceEquals(this.vm.View, this))
          this.vm.UnSubscribe();
      }
      catch (Exception ex) {
        GoAppCenter.Instance.SendException(ex);
      }
    }

    protected override void OnAppearing() {
      base.OnAppearing();
      vm.Appearing();
    }

    /// <summary>
    /// The component is cast to View, so the registered implementation must derive from View. Its
    /// "ConvenienceFeeCost" binding resolves against the page's inherited binding context, the view
    /// model.
    /// </summary>
    private void addConvenienceFeeComponent() {

      IGoConvenienceFeeComponent feeComponent = DependencyService.Get<IGoConvenienceFeeComponent>();
      View feeComponentView = (View)feeComponent;
      feeComponentView.SetBinding(ConvenienceFeeComponent.FeeCostProperty, "ConvenienceFeeCost");

      summariesComponent.Children.Add(feeComponentView);
    }

    private void AddFeeRulesComponent() {

      // Unlike the fee component, which uses the default fetch target, this one is always a new
      // instance.
      IGOFareRulesComponent rulesView = DependencyService.Get<IGOFareRulesComponent>(DependencyFetchTarget.NewInstance);
      View rulesComponent = (View)rulesView;
      rulesComponent.SetBinding(FareRulesComponent.FareRulesProperty, "FareRules");

      summariesComponent.Children.Add(rulesComponent);
    }
  }
}
