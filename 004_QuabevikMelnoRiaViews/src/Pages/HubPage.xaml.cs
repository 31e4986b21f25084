/*
 * Builds the hub page: it gets a fresh view-model factory, creates the hub view model, links the
 * view model and page to each other and makes the view model the binding context. The page exposes
 * its named XAML cards through interface properties so the view model can reach them, and shifts
 * eight of the cards sideways at construction. Appearing and disappearing are forwarded to the
 * view model.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Factories;

namespace Quabevik.MelnoRia.Views.Pages
{
	public partial class HubPage : BaseContentPage, IHubPage
	{
        /// <summary>
        /// View model created by the factory in the constructor; it receives this page as its View.
        /// </summary>
        private IHubViewModel vm;
        /// <summary>
        /// Backing store for HintIconTapped; the page itself only stores the value.
        /// </summary>
        private bool hintIconTapped;
        /// <summary>
        /// Recognizer added to HintIcon by OnTapGestureRecognizerTapped; once it is non-null, no
        /// further recognizer is added.
        /// </summary>
        private TapGestureRecognizer hintTapRecognizer;

        public HubPage() : base(true)
        {
            // NewInstance makes DependencyService create a new factory for this page instead of
            // returning the shared one.
            var viewModelFactory = DependencyService.Get<IViewModelFactory>(DependencyFetchTarget.NewInstance);
            vm = viewModelFactory.CreateHubViewModel();
            // Linking the view model back to the page must happen before the page is bound, so the
            // view model can reach the cards through IHubPage.
            vm.View = this;
            this.BindingContext = vm;
            // Runs after BindingContext is set, so the XAML bindings resolve against the view
            // model as soon as they are created.
            InitializeComponent();
            this.Title = "GoXtras";

            // Needs to run after InitializeComponent, which assigns the card fields that the card
            // properties return.
            setCardsTranslation();

        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            // Runs after base.OnAppearing, and the page's own appearing work continues only once
            // the view model's task completes.
            await vm.Appearing();
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            // Navigation-event subscriptions are dropped each time the page leaves the screen.
            vm.UnSubscribeFromNavigationEvents();
        }

        #region Interface Props

        public IExpandableCardComponent BagsCard
        {
            get
            {
                return this.bagsCard;
            }
        }

        public IExpandableCardComponent MealsCard
        {
            get
            {
                return this.mealsCard;
            }
        }

        public IExpandableCardComponent ExtrasCard
        {
            get
            {
                return this.extrasCard;
            }
        }

        public IExpandableCardComponent InsuranceCard
        {
            get
            {
                return this.insuranceCard;
            }
        }

        public IExpandableCardComponent SeatsCard
        {
            get
            {
                return this.seatsCard;
            }
        }

        public IExpandableCardComponent PriorityCard
        {
            get
            {
                return this.priorityCard;
            }
        }

        public IExpandableCardComponent WeaponsCarriageCard
        {
            get
            {
                return this.weaponsCarriageCard;
            }
        }

        public IExpandableCardComponent CabinUpgradeCard
        {
            get
            {
                return this.cabinUpgradeCard;
            }
        }

        public IExpandableCardComponent ModifyBookingCard
        {
            get
            {
                return this.modifyBookingCard;
            }
        }

        /// <summary>
        /// Exposes the StackLayout holding the cards.
        /// </summary>
        public StackLayout CardsContainer 
        {
            get
            {
                return this.cardsContainer;
            }
        }

        public bool HintIconTapped { get => hintIconTapped; set => hintIconTapped = value; }
        /// <summary>
        /// Binding used as the command for the hint icon's tap recognizer; only this class can set
        /// it.
        /// </summary>
        public BindingBase TapCommand { get; private set; }

        #endregion

        #region Private Methods

        /// <summary>
        /// With the defaults, translationX is -400 and translationY is 0, so eight cards are drawn
        /// 400 units left of their layout position and the second block is skipped.
        /// </summary>
        private void setCardsTranslation(double translationX = -400, double translationY = 0)
        {
            // A zero argument leaves the cards' current translation as it is; it does not reset it
            // to 0.
            if (translationX != 0)
            {
                SeatsCard.TranslationX = translationX;
                MealsCard.TranslationX = translationX;
                BagsCard.TranslationX = translationX;
                ExtrasCard.TranslationX = translationX;
                InsuranceCard.TranslationX = translationX;
                PriorityCard.TranslationX = translationX;
                WeaponsCarriageCard.TranslationX = translationX;
                CabinUpgradeCard.TranslationX = translationX;
            }

            if (translationY != 0)
            {
                SeatsCard.TranslationX = translationY;
                MealsCard.TranslationX = translationY;
                BagsCard.TranslationX = translationY;
                ExtrasCard.TranslationX = translationY;
                InsuranceCard.TranslationX = translationY;
                PriorityCard.TranslationX = translationY;
                WeaponsCarriageCard.TranslationX = translationY;
                CabinUpgradeCard.TranslationX = translationX;
            }
        }

        public void OnTapGestureRecognizerTapped(object sender, TappedEventArgs args)
        {
            // Returns early when there is no command to bind, or when a recognizer was already
            // added, so repeated taps never stack recognizers.
            if (TapCommand == null || hintTapRecognizer != null)
                return;

            TapGestureRecognizer tapped = new TapGestureRecognizer();
            // The recognizer's Command follows TapCommand through a binding, not a fixed command
            // object.
            tapped.SetBinding(TapGestureRecognizer.CommandProperty, TapCommand);
            this.HintIcon.GestureRecognizers.Add(tapped);
            hintTapRecognizer = tapped;
        }

        #endregion
    }
}
