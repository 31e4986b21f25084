/*
 * Holds payment state for a session: payment settings set from outside, a per-flow flag for credit
 * file or voucher use, and a list of PNR strings. The single instance comes from the IOC
 * container. Reset sets the three flow flags back to false and clears the settings, but leaves the
 * PNR list unchanged.
 */
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers;
using Quabevik.MelnoRia.Services.Models;
using System.Collections.Generic;

namespace Quabevik.MelnoRia.ViewModels
{
    public class GoPaymentManager
    {
        private static GoPaymentManager _instance;
        public static GoPaymentManager Instance
        {
            get
            {
                // Resolved from the IOC container on first access and returned as-is on every
                // later read.
                if (_instance == null)
                {
                    _instance = IOCHelper.Instance.Resolve<GoPaymentManager>("");
                }
                return _instance;
            }
        }

        public PaymentSettings PaymentSettings { get; private set; }

        public void Reset()
        {
            IsCreditFileOrVoucherUsedInFlow = new Dictionary<BookingManager.Flows, bool>()
            {
                { BookingManager.Flows.Booking, false},
                { BookingManager.Flows.CheckIn, false},
                { BookingManager.Flows.Manage, false}
            };
            PaymentSettings = null;
        }

        public void SetPaymentSettings(PaymentSettings paymentSettings)
        {
            PaymentSettings = paymentSettings;
        }

        /// <summary>
        /// Starts with Booking, CheckIn and Manage all false, and Reset replaces it with a new
        /// dictionary holding the same three entries.
        /// </summary>
        public Dictionary<BookingManager.Flows, bool> IsCreditFileOrVoucherUsedInFlow = new Dictionary<BookingManager.Flows, bool>()
        {
            { BookingManager.Flows.Booking, false},
            { BookingManager.Flows.CheckIn, false},
            { BookingManager.Flows.Manage, false}
        };

        public List<string> ListPNRCreditUsedInSession { get; set; } = new List<string>();


    }
}
