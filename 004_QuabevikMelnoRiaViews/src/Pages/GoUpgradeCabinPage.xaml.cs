/*
 * Carries out view requests for a cabin upgrade list page: scrolling the list to its last item,
 * alerting about another flight, and popping itself off the navigation stack.
 */
using System.Collections;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using MelnoRia.Services.DllCode;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using Quabevik.MelnoRia.Views.Interfaces.Views;


namespace Quabevik.MelnoRia.Views.Pages
{
    public partial class GoUpgradeCabinPage : BaseContentPage, IGoUpgradeCabinPage
    {
        public GoUpgradeCabinPage() : base(false)
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Scrolls the upgrade list towards its end; a y beyond the list shows the last item.
        /// </summary>
        public Task InvokeParentScrollTo(double y)
        {
            // A null, non-enumerable or empty ItemsSource yields null here, so nothing scrolls.
            var last = (listview.ItemsSource as IEnumerable)?.Cast<object>().LastOrDefault();
            // Only the sign of y counts: 40 aligns the last item to the bottom, while 0 or less
            // aligns it to the top.
            if (last != null)
                listview.ScrollTo(last, y > 0 ? ScrollToPosition.End : ScrollToPosition.Start, true);
            return Task.CompletedTask;
        }

        public async Task InvokeShowConfirmationPopup(bool isVisible, Journey journey, int journeyIndex)
        {
            // journeyIndex is zero-based, so 1 reads "flight 2"; when isVisible is false nothing
            // is shown.
            if (isVisible)
                await DisplayAlert(Title, $"Cabin upgrade is also offered on flight {journeyIndex + 1}.", "OK");
        }

        public Task NavigateToNextPage() => Navigation.PopAsync();
    }
}
