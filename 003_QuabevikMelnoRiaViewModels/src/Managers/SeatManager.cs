using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Extensions;
using MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using Quabevik.MelnoRia.Services.Models;

namespace Quabevik.MelnoRia.ViewModels.Managers
{
    /// <summary>
    /// Opens seat selection from the check-in flow.
    /// </summary>
    public class SeatManager
    {
        public static SeatManager Instance { get; } = new SeatManager();

        /// <summary>
        /// Selects the seats already bought, fetches the seat maps of the check-in journey and
        /// opens the seat map page; a failed fetch shows the error toast.
        /// </summary>
        public async Task OnClickSelectSeats(List<GoPassengerSeat> purchasedSeats, bool animated)
        {
            var journeyIndex = CheckInManager.Instance.JourneyIndex ?? 0;
            AncillaryManager.Instance.SelectedSeats = new List<PassengerSeat>(purchasedSeats);
            AncillaryManager.Instance.SeatMaps = new List<SeatMap>();

            var result = await SeatMapService.Instance.FetchSeatMaps(journeyIndex);
            if (result.DidSucceed)
            {
                var seatMapPage = DependencyService.Get<ISeatMapPage>(DependencyFetchTarget.NewInstance);
                seatMapPage.Init(journeyIndex, 0);
                await ((MasterDetailPage)Application.Current.MainPage).Detail.Navigation.PushSingleAsync((ContentPage)seatMapPage, animated);
            }
            else
            {
                ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(result));
            }
        }
    }
}
