/*
 * Chooses the taxes and fees model for the current flow: NewBooking gets the base model, CheckIn
 * and Manage get their subclasses, and other flows throw a plain Exception.
 */
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;

using System;
using Quabevik.MelnoRia.Services.Helpers;

namespace Quabevik.MelnoRia.ViewModels.ViewModels.Factories
{
    public class GoTaxesAndFeesViewModelFactory
    {
        public static TaxesAndFees.GoTaxesAndFeesViewModel CreateTaxesAndFeesViewModel()
        {
            // The flow is read once at call time from BookingManager's singleton, and like the
            // cart factory this matches Flows.NewBooking.
            switch (BookingManager.Instance.Flow)
            {
                case BookingManager.Flows.NewBooking:
                    return new TaxesAndFees.GoTaxesAndFeesViewModel();
                case BookingManager.Flows.CheckIn:
                    return new TaxesAndFees.GoCheckInTaxesAndFeesViewModel();
                case BookingManager.Flows.Manage:
                    return new TaxesAndFees.GoManageTaxesAndFeesViewModel();
                default:
                    throw new System.Exception("Flow is not supported");
            }
        }
    }
}
