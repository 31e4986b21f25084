/*
 * Base page for content screens. It binds the page title to the view model's Title, applies the
 * PageBackground color from the application resources and can add a cart toolbar button whose
 * command asks a shopping cart view model to open the cart on this page's Navigation. Cleanup
 * calls OnDestroy on a binding context that implements IViewModelLifeCycle, both through
 * IPageLifeCycle.OnPopped and from the finalizer, so it can run more than once. Each appearance is
 * reported to analytics under the page's runtime type name, and the explicit interface members
 * forward to the ContentPage base.
 */
using MelnoRia.Services.DllCode.MobileAbstractions.Interfaces;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces;
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Pages
{
    public class BaseContentPage : ContentPage, IPageLifeCycle, IBaseContentPage
    {
        /// <summary>
        /// Stops the cart request from starting again while it is already running.
        /// </summary>
        private bool _isLoadingShoppingCart;
        private readonly IGoogleAnalyticsService _googleAnalytics;
        private IShoppingCartFeatureViewModel shoppingCartFeatureVM;

        /// <summary>
        /// Creates a new Command on every read; the toolbar item keeps the one it received during
        /// construction.
        /// </summary>
        public virtual Command ShowShoppingCartCommand => new Command(async () => await onShowShoppingCart());

        public BaseContentPage(bool HasShoppingCart = false)
		{
            _googleAnalytics = DependencyService.Get<IGoogleAnalyticsService>();

            // The binding is set before any BindingContext exists and resolves once a view model
            // is assigned.
            bind();
            enableShoppingCart(HasShoppingCart);
            // The command reads this field only when tapped, so it can be assigned after the
            // toolbar button is built.
            shoppingCartFeatureVM = DependencyService.Get<IShoppingCartFeatureViewModel>(DependencyFetchTarget.NewInstance);
            NavigationPage.SetBackButtonTitle(this, "Back");
            applyStyles();
        }

        private void bind()
        {
            this.SetBinding(TitleProperty, nameof(ITranslatableViewModel.Title));
        }

        private void applyStyles()
        {
            // Throws if the PageBackground key is missing or does not hold a Color.
            BackgroundColor = (Color)Xamarin.Forms.Application.Current.Resources["PageBackground"];
        }

        private void enableShoppingCart(bool HasShoppingCart)
        {
            if (HasShoppingCart)
            {
                var leftToolbarButton = new ToolbarItem
                {
                    Order = ToolbarItemOrder.Primary,
                    Icon = new FileImageSource { File = "cart" },
                    Command = ShowShoppingCartCommand
                };

                this.ToolbarItems.Add(leftToolbarButton);
            }
        }


        private async Task onShowShoppingCart()
        {
            if (_isLoadingShoppingCart)
                return;

            _isLoadingShoppingCart = true;
            shoppingCartFeatureVM.RequestShoppingCartPage(Navigation);
            // Nothing is awaited before this line, so the flag is cleared as soon as
            // RequestShoppingCartPage returns.
            _isLoadingShoppingCart = false;
        }

        /// <summary>
        /// Called by BaseNavigationPage when the page is popped and when that page resets its
        /// stack, so the view model is destroyed once the page leaves the stack.
        /// </summary>
        void IPageLifeCycle.OnPopped()
        {
            OnCleanUp();
        }

        /// <summary>
        /// Runs on the finalizer thread, so OnDestroy may be reached off the UI thread.
        /// </summary>
        ~BaseContentPage()
        {
            OnCleanUp();
        }

        public virtual void OnCleanUp()
        {
            // Exceptions from OnDestroy are sent through GoAppCenter.SendException and not
            // rethrown, which also keeps them from escaping the finalizer.
            try
            {
                (this.BindingContext as IViewModelLifeCycle)?.OnDestroy();
            }
            catch (Exception ex)
            {
                Quabevik.MelnoRia.Services.Helpers.GoAppCenter.Instance.SendException(ex);
            }
        }


        protected override void OnAppearing()
        {
            base.OnAppearing();

            try
            {
                // Reports the concrete subclass name, and the null-conditional skips tracking when
                // no analytics service was resolved.
                _googleAnalytics?.TrackAppPage(GetType().Name);

            }
            catch (Exception ex)
            {
                Quabevik.MelnoRia.Services.Helpers.GoAppCenter.Instance.SendException(ex);
            }                
        }
        INavigation IBaseContentPage.Navigation => base.Navigation;
        object IBaseContentPage.BindingContext { get => base.BindingContext; set => base.BindingContext = value; }
        string IBaseContentPage.Title { get => base.Title; set => base.Title = value; }
        Task<string> IBaseContentPage.DisplayActionSheet(string title, string cancel, string destruction, string[] buttons)
        {
            return base.DisplayActionSheet(title, cancel, destruction, buttons);
        }

        Task<bool> IBaseContentPage.DisplayAlert(string title, string message, string accept, string cancel)
        {
            return base.DisplayAlert(title, message, accept, cancel);
        }

        Task IBaseContentPage.DisplayAlert(string title, string message, string cancel)
        {
            return base.DisplayAlert(title, message, cancel);
        }
        double IVisualElement.HeightRequest { get => base.HeightRequest; set => base.HeightRequest = value; }
        string IVisualElement.StyleId { get => base.StyleId; set => base.StyleId = value; }
        IList<Behavior> IVisualElement.Behaviors => base.Behaviors;
        bool IVisualElement.IsEnabled { get => base.IsEnabled; set => base.IsEnabled = value; }
        Rectangle IVisualElement.Bounds => base.Bounds;
        double IVisualElement.Opacity { get => base.Opacity; set => base.Opacity = value; }
        double IVisualElement.Rotation { get => base.Rotation; set => base.Rotation = value; }
    }
}
