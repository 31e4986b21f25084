/*
 * Holds the state of a boarding pass flow: the journey pass, per-segment passes, journey keys,
 * price breakdown and summary, payment model, promotion code and last commit. It also retrieves,
 * stores and refreshes passes. Clear and BaseClear are two separate reset entry points. Counting
 * is split between member and anonymous passes.
 */
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk;
using MelnoRia.Services.DllCode.MobileViewModels.Models;

using System.Collections.Generic;
using System.Threading.Tasks;
using BoardingPassesCollection = MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.BoardingPassesCollection;

namespace MelnoRia.Services.DllCode.MobileViewModels.Services.Interfaces
{
    public interface IBoardingPassManager
    {
        JourneyBoardingPass JourneyBoardingPass { get; set; }

        List<GoPassengerSegmentBoardingPass> PassengerSegmentBoardingPasses { get; set; }

        List<string> BoardingPassesJourneyKeys { get; set; }

        PriceBreakdown PriceBreakdown { get; set; }

        PriceSummary PriceSummary { get; set; }

        PaymentFactoryModel PaymentFactoryModel { get; set; }

        PromotionCodeModel PromotionCode { get; set; }

        PostCommit LastPostCommit { get; set; }

        void Clear();

        Task<Result> RetrieveBoardingPass(string recordLocator, Journey journey);

        /// <summary>
        /// The collection parameter is the DotRezApi BoardingPassesCollection, which the using
        /// alias above pins to that namespace.
        /// </summary>
        void StoreAndLoadBoardingPass(Journey journey, BoardingPassesCollection boardingPassesCollection);

        Task<Result> RefreshCachedBoardingPass();

        string GetFriendlyFareName(string productClassCode);

        int CountMemberBoardingPasses();

        int CountAnonBoardingPasses();

        void BaseClear();
    }
}
