/*
 * Boarding pass screen: segment market pairs, a segment selection command, initial segment setup,
 * and returning home through navigation.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;


namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels
{
    public interface IBoardingPassViewModel
    {
        ICommand HandleSegmentSelectionCommand { get; }

        List<string> SegmentMarketPairs { get; set; }

        /// <summary>
        /// Asynchronous, unlike returnToHomePage, which returns void.
        /// </summary>
        Task HomeButtonClicked(INavigation navigation);

        void returnToHomePage(INavigation navigation);

        void SetInitialSegment();
    }
}
