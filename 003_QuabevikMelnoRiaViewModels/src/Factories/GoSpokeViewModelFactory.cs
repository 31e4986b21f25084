/*
 * Static factories that build the view model for each add-on page by reading
 * BookingManager.Instance.Flow at call time. Each method maps Booking, CheckIn and Manage to a
 * page type and throws for any other flow, so the flow must be set before a page is created. For
 * weapons, meals and priority, the flow picks a subclass of the returned type. For cancellation
 * protection, lounge and PB, every accepted flow gets the same class, and the switch only limits
 * which flows are accepted.
 */
using Quabevik.MelnoRia.ViewModels.ViewModels;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;

using System;

namespace Quabevik.MelnoRia.ViewModels.Factories
{
    public static class GoSpokeViewModelFactory
    {
        /// <summary>
        /// Booking gets the base weapons model, while CheckIn and Manage get subclasses that
        /// callers receive through the base type.
        /// </summary>
        public static WeaponsCarriageViewModel CreateWeaponsPageViewModel()
        {
            switch (BookingManager.Instance.Flow)
            {
                case BookingManager.Flows.Booking:
                    return new WeaponsCarriageViewModel();
                case BookingManager.Flows.CheckIn:
                    return new CheckinWeaponsCarriageViewModel();
                case BookingManager.Flows.Manage:
                    return new ManageWeaponsCarriageViewModel();
                default:
                    // The thrown exception is a plain Exception, so callers cannot catch it by a
                    // narrower type.
                    throw new Exception("Flow is not supported");
            }
        }
        
        /// <summary>
        /// Uses the same flow mapping as the weapons page and returns the meals model or its
        /// check-in or manage subclass.
        /// </summary>
        public static GoMealsViewModel CreateMealsPageViewModel()
        {
            switch (BookingManager.Instance.Flow)
            {
                case BookingManager.Flows.Booking:
                    return new GoMealsViewModel();
                case BookingManager.Flows.CheckIn:
                    return new CheckInGoMealsViewModel();
                case BookingManager.Flows.Manage:
                    return new ManageGoMealsViewModel();
                default:
                    throw new Exception("Flow is not supported");
            }
        }
        
        /// <summary>
        /// Priority check-in gets the base model for Booking and subclasses for CheckIn and Manage.
        /// </summary>
        public static GoPriorityViewModel CreatePriorityCheckInsPageViewModel()
        {
            switch (BookingManager.Instance.Flow)
            {
                case BookingManager.Flows.Booking:
                    return new GoPriorityViewModel();
                case BookingManager.Flows.CheckIn:
                    return new CheckInGoPriorityViewModel();
                case BookingManager.Flows.Manage:
                    return new ManageGoPriorityViewModel();
                default:
                    throw new Exception("Flow is not supported");
            }
        }
        
        /// <summary>
        /// All three flows build the same cancellation protection model, and any other flow still
        /// throws.
        /// </summary>
        public static CancellationProtectionViewModel CreateCancelProtectCheckInsPageViewModel()
        {
            switch (BookingManager.Instance.Flow)
            {
                case BookingManager.Flows.Booking:
                    return new CancellationProtectionViewModel();
                case BookingManager.Flows.CheckIn:
                    return new CancellationProtectionViewModel();
                case BookingManager.Flows.Manage:
                    return new CancellationProtectionViewModel();
                default:
                    throw new Exception("Flow is not supported");
            }
        }
        
        /// <summary>
        /// As above, one lounge model serves all three flows and other flows throw.
        /// </summary>
        public static PaidLoungeViewModel CreatePaidLoungePageViewModel()
        {
            switch (BookingManager.Instance.Flow)
            {
                case BookingManager.Flows.Booking:
                    return new PaidLoungeViewModel();
                case BookingManager.Flows.CheckIn:
                    return new PaidLoungeViewModel();
                case BookingManager.Flows.Manage:
                    return new PaidLoungeViewModel();
                default:
                    throw new Exception("Flow is not supported");
            }
        }
        
        /// <summary>
        /// Returns one PB model for each of the three accepted flows.
        /// </summary>
        public static PBViewModel CreatePBPageViewModel()
        {
            switch (BookingManager.Instance.Flow)
            {
                case BookingManager.Flows.Booking:
                    return new PBViewModel();
                case BookingManager.Flows.CheckIn:
                    return new PBViewModel();
                case BookingManager.Flows.Manage:
                    return new PBViewModel();
                default:
                    throw new Exception("Flow is not supported");
            }
        }
    }
}
