/*
 * Shows a web address in a page with a toolbar item that pops the page off the navigation stack,
 * and animates dots while the web view loads. The constructor binds a fresh view model and hooks
 * the web view's Navigating and Navigated events. Those handlers run the view model's commands and
 * flip the shared _isNavigating flag, which the animation loop polls.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Quabevik.MelnoRia.Views.Pages
{
    [global::Xamarin.Forms.Xaml.XamlCompilationAttribute(global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class BrowserPage : global::Xamarin.Forms.ContentPage, global::MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views.IBrowserPage
	{
		
		private readonly global::MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Resources.IResources _goResources;
		/// <summary>
		/// NewInstance gives each page its own view model instead of a shared one.
		/// </summary>
		private global::MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels.IBrowserViewModel _vm = global::Xamarin.Forms.DependencyService.Get<global::MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels.IBrowserViewModel>(global::Xamarin.Forms.DependencyFetchTarget.NewInstance);
		private bool _isNavigating;

        public BrowserPage()
		{
            InitializeComponent();
            BindingContext = _vm;
            _goResources = global::Xamarin.Forms.DependencyService.Get<global::MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Resources.IResources>();
            addCloseToolbarItem();
            Browser.Navigating += browserOnNavigating;
            Browser.Navigated += browserOnNavigated;
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so the events are hooked before Source is
        /// set.
        /// </summary>
        public BrowserPage(string url, string title = "") : this()
        {
            Browser.Source = url;
            Title = title;
        }

        private void addCloseToolbarItem()
        {
            var toolbarItem = new ToolbarItem
            {
                Text = _goResources.GetString("CloseTxt") ?? "Close",
                Order = ToolbarItemOrder.Primary
            };

            toolbarItem.Clicked += async (sender, e) => { await Navigation.PopAsync(); };
            ToolbarItems.Add(toolbarItem);
        }

        /// <summary>
        /// Runs as fire-and-forget; each second the label shows 0 to 3 dots, and count 4 wraps back
        /// to 0.
        /// </summary>
        private async void animateLoadingText()
        {
            var count = 0;
            while (_isNavigating == true)
            {
                LoadingLabel.Text = string.Empty.PadRight(count, '.');
                await System.Threading.Tasks.Task.Delay(1000);
                count++;
                if (count > 3) count = 0;
            }
        }

        private void browserOnNavigating(object o, WebNavigatingEventArgs webNavigatingEventArgs)
        {
            _vm.NavigatingCommand.Execute(null);

            // The flag check stops repeated Navigating events from starting a second loop while
            // one is running.
            if (_isNavigating == false)
            {
                _isNavigating = true;
                animateLoadingText();
            }

        }

        private void browserOnNavigated(object o, WebNavigatedEventArgs webNavigatedEventArgs)
        {
            _vm.NavigatedCommand.Execute(null);
            // Clearing the flag ends the animation loop at its next check, at most a second later.
            _isNavigating = false;
            LoadingMainText.IsVisible = false;
            LoadingLabel.IsVisible = false;
        }
    }
}
