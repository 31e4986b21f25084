/*
 * Overrides the shared view-model factory so the hub, seat map and payment pages get this app's
 * models for the current BookingManager flow. Flows other than Booking, CheckIn and Manage are
 * handled differently by each method: the hub falls back to the booking model, the seat map throws
 * and payment returns null.
 */
using Quabevik.MelnoRia.ViewModels.ViewModels;
using MelnoRia.Services.DllCode.MobileViewModels.Factories;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;

using System;
using Quabevik.MelnoRia.Services.Helpers;

namespace Quabevik.MelnoRia.ViewModels.Factories
{
    public class GoViewModelFactory : ViewModelFactory
    {
        public override IHubViewModel CreateHubViewModel()
        {
            try
            {
                GoHubViewModel model;
                switch (BookingManager.Instance.Flow)
                {
                    case BookingManager.Flows.Booking:
                        model = new GoHubViewModel();
                        break;
                    case BookingManager.Flows.CheckIn:
                        model = new GoCheckInHubViewModel();
                        break;
                    case BookingManager.Flows.Manage:
                        model = new GoManageHubViewModel();
                        break;
                    // Here unlisted flows fall back to the booking hub instead of throwing.
                    default:
                        model = new GoHubViewModel();
                        break;
                }
                // Starts insurance loading with the hub passed in as its owner and does not await
                // the task, so the hub is returned while loading may still be running.
                model?.GoInsuranceHub?.InitializeInsurance(model).ConfigureAwait(false);
                return model;
            }
            catch (Exception ex)
            {
                // Any exception while building the hub is reported through GoAppCenter, and a
                // plain booking hub is built in its place so the caller still gets a model.
                GoAppCenter.Instance.SendException(ex);
                var model = new GoHubViewModel();
                model?.GoInsuranceHub?.InitializeInsurance(model).ConfigureAwait(false);
                return model;
            }
           

        }
        /// <summary>
        /// The journey and segment indexes are passed unchanged to whichever seat-map model the
        /// flow selects.
        /// </summary>
        public override ISeatMapViewModel CreateSeatMapPageViewModel(Int32 journeyIndex, Int32 segmentIndex)
        {
            switch (BookingManager.Instance.Flow)
            {
                case BookingManager.Flows.Booking:
                    return new GoSeatMapViewModel(journeyIndex, segmentIndex);
                case BookingManager.Flows.Manage:
                    return new GoManageSeatMapViewModel(journeyIndex, segmentIndex);
                case BookingManager.Flows.CheckIn:
                    return new GoCheckInSeatMapViewModel(journeyIndex, segmentIndex);
                default:
                    throw new Exception("Flow is not yet supported in CreateSeatMapPageViewModel");
            }
        }
        public override IPaymentViewModel CreatePaymentPageViewModel()
        {
            if (BookingManager.Instance.Flow == BookingManager.Flows.Booking)
                return new GoPaymentViewModel();

            else if (BookingManager.Instance.Flow == BookingManager.Flows.Manage)
                return new GoManagePaymentViewModel();

            else if (BookingManager.Instance.Flow == BookingManager.Flows.CheckIn)
                return new GoCheckInPaymentViewModel();

            // Reached only for unlisted flows, in which case callers receive null.
            return null;
        }
    }
}
