/*
 * Fills a payment screen's contact fields from the current booking contact and marks its main
 * total as including the convenience fee. In the TravelBank flow, the booking contact's email and
 * phone are first replaced with the popup contact details, then copied into the view model.
 */
using Xamarin.Forms;
using System;
using System.Linq;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using Quabevik.MelnoRia.ViewModels.Interfaces;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    public class GoManagePaymentViewModel : GoPaymentViewModel
    {
        /// <summary>
        /// Payment view model specific override of the base method to add some additional logic to the `totalCost` passed
        /// </summary>
        protected override ITotalCostSummaryItemViewModel SetMainTotalCostState(ITotalCostSummaryItemViewModel totalCost)
        {
            if (totalCost == null) return null;
            totalCost.ShouldIncludeConvenienceFeeCost = true;
            return totalCost;
        }

        protected override void SetPaymentDetails()
        {
            // Any exception is swallowed, so properties assigned before the failure keep their new
            // values and the rest keep their old ones.
            try
            {
                if (BookingManager.Instance.Flow == BookingManager.Flows.TravelBank)
                {
                    // Each value is replaced only when one is already set; if the popup details
                    // are absent, the replacement is null.
                    if (BookingManager.Instance?.BookingContact?.EmailAddress != null)
                    {
                        BookingManager.Instance.BookingContact.EmailAddress = Quabevik.MelnoRia.Services.Models.ContactDetailsForPopup.Instance?.emailAddress;
                    }

                    if (BookingManager.Instance?.BookingContact?.HomePhone != null)
                    {
                        // Takes the first stored number and drops every plus sign, e.g.
                        // "+4712345678" becomes "4712345678".
                        BookingManager.Instance.BookingContact.HomePhone = Quabevik.MelnoRia.Services.Models.ContactDetailsForPopup.Instance?.phoneNumbers?.FirstOrDefault()?.number?.Replace("+", ""); ;
                    }
                }

                EmailAddress = BookingManager.Instance.BookingContact?.EmailAddress;
                FirstName = BookingManager.Instance.BookingContact?.Name?.First;
                LastName = BookingManager.Instance.BookingContact?.Name?.Last;

                Email = EmailAddress;
                ContactNumber = BookingManager.Instance.BookingContact?.HomePhone ?? string.Empty;
                // Phone keeps its previous value when there is no number.
                if (!string.IsNullOrEmpty(ContactNumber))
                    Phone = ContactNumber.Replace("+", "");
            }
            catch
            {
                // do Nothing
            }
        }
    }
}
