/*
 * Decides which payment options the payment page offers for the current booking. It uses the
 * booking currency and the route's origin and destination countries. When a card-restricted
 * promotion is applied in the booking flow, it also uses the promotion's list of allowed gateway
 * codes. The countries come from the selected stations, or else from the first journey of the
 * booking detail looked up in the station list. With a non-empty allowed list, every gateway is
 * walked and each option is turned on or off by that list, with PNR credit and vouchers switched
 * off. Otherwise, when the gateway list is loaded, the flags come from the PAYTM, PAYU and UPI
 * gateway configuration, and PNR credit and vouchers are switched on.
 */
using System;
using System.Linq;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using Quabevik.MelnoRia.Services.Models;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Services;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    public partial class GoPaymentViewModel : PaymentViewModel
    {
        /// <summary>
        /// bookingCurrency is compared as given against each currency list, and the value "ANY" in
        /// a list matches every currency. Apart from IsUPIAvailable, each flag is only assigned on
        /// the paths that reach it, so a flag a path does not touch keeps the value it had before
        /// the call.
        /// </summary>
        public virtual void BinPromoGateways(string bookingCurrency)
        {
            // UPI is reset first so it is shown only when this call finds a qualifying UPI
            // gateway; in the promo loop it is never set when no UPI entry is on the allowed list.
            IsUPIAvailable = false;
            // Either country is null when there is no booking or no selected station, and that
            // null triggers the fallback lookups below.
            var origincountry = BookingManager.Instance?.Booking?.SelectedOriginStation?.CountryCode;
            var destinationCountry = BookingManager.Instance?.Booking?.SelectedDestinationStation?.CountryCode;
            // Fallback: the first journey's origin IATA code is matched against the station list
            // to get its country; if no station matches, the country stays null.
            if (origincountry == null)
            {
                try
                {
                    // The null-conditional chain gives null when the manager or booking detail is
                    // missing, but indexing the first journey can still throw, which the catch
                    // below handles.
                    string origincode = BookingManager.Instance?.BookingDetail?.Journeys[0]?.Origin;
                    if (origincode != null)
                        origincountry = ResourcesManager.Instance.Stations.FirstOrDefault(x => x.IATACode == origincode)
                            ?.CountryCode;
                }
                catch (Exception ex)
                {
                    // A failed lookup is reported and swallowed, so the method carries on with the
                    // origin country still null.
                    GoAppCenter.Instance.SendException(ex);
                }
            }


            // Same fallback for the destination, using the first journey's destination code.
            if (destinationCountry == null)
            {
                try
                {
                    string destinationcode = BookingManager.Instance?.BookingDetail?.Journeys[0]?.Destination;
                    if (destinationcode != null)
                        destinationCountry = ResourcesManager.Instance.Stations
                            .FirstOrDefault(x => x.IATACode == destinationcode)?.CountryCode;
                }
                catch (Exception ex)
                {
                    GoAppCenter.Instance.SendException(ex);
                }
            }

            // All three must hold: a card-restricted promo, a promotion code in the price summary,
            // and the Booking flow. If they hold but there is no allowed list and no gateway list
            // is loaded, neither inner branch runs and only the UPI reset applies.
            if (GoBinPromoManager.Instance.IsCardRestrictedPromo &&
                BookingManager.Instance?.PriceSummary?.PromotionCode != null &&
                BookingManager.Instance.Flow == BookingManager.Flows.Booking)
            {
                // An empty allowed list, or none read yet (a promo applied on the search page),
                // means the promo names no gateways. The options are then decided by currency and
                // route alone, as in the non-promo path.
                if (GoBinPromoManager.Instance.AllowedGateways?.Count > 0)
                {
                    // Gateways are visited in list order, and a later gateway can overwrite a flag
                    // set by an earlier one. So the last kept gateway with entries of a given
                    // payment type decides that type's flag.
                    foreach (var goPaymentGateway in GoResourceManager.GoInstance.GoPaymentGateway)
                    {
                        // Gateways not marked allowed are passed over without touching any flag.
                        if (goPaymentGateway.allowed)
                        {
                            if (goPaymentGateway.supportedCurrencies == null || goPaymentGateway.supportedCurrencies.Contains("ANY") || goPaymentGateway.supportedCurrencies.Contains(bookingCurrency))
                            {
                                // The outer test admits gateways with no currency list, but this
                                // test needs a non-null list holding the currency or "ANY". A
                                // gateway with no currency list therefore has no effect here.
                                if (goPaymentGateway.supportedCurrencies != null && (goPaymentGateway.supportedCurrencies.Contains(bookingCurrency) || goPaymentGateway.supportedCurrencies.Contains("ANY")))
                                {
                                    // With a country list, the gateway is kept in any of three
                                    // cases. First, if some entry's departures hold the origin or
                                    // "ANY" and some entry is ONWARD. Second, if some entry's
                                    // arrivals hold the destination or "ANY" and some entry is
                                    // RETURN. Third, only when a departure match, an arrival match
                                    // and a journey type "ANY" all exist. Each test runs over the
                                    // whole list, so the matches may come from different entries.
                                    if (goPaymentGateway.supportedCountries != null)
                                    {
                                        // Example: a single entry with departures ["P"], arrivals
                                        // ["ANY"] and type ONWARD is kept for origin P at this
                                        // test. For origin Q this test and the return test both
                                        // come out true, and the departure check below skips it.
                                        if ((!goPaymentGateway.supportedCountries.Any(v => v.departure.Contains(origincountry)) && !goPaymentGateway.supportedCountries.Any(v => v.departure.Contains("ANY"))) || !goPaymentGateway.supportedCountries.Any(v=>v.journeyType== "ONWARD"))
                                        {
                                            // A false result here means the return test passed, so
                                            // the gateway is kept.
                                            if ((!goPaymentGateway.supportedCountries.Any(v => v.arrival.Contains(destinationCountry)) && !goPaymentGateway.supportedCountries.Any(v => v.arrival.Contains("ANY")))|| !goPaymentGateway.supportedCountries.Any(v=>v.journeyType== "RETURN"))
                                            {
                                                // From here each failed check skips the gateway with
                                                // continue; "ANY" in departures or arrivals stands
                                                // in for any country.
                                                if (!goPaymentGateway.supportedCountries.Any(v=>v.departure.Contains(origincountry)))
                                                {
                                                    if (!goPaymentGateway.supportedCountries.Any(v=>v.departure.Contains("ANY"))) continue;
                                                }
                                                if (!goPaymentGateway.supportedCountries.Any(v=>v.arrival.Contains(destinationCountry)))
                                                {
                                                    if (!goPaymentGateway.supportedCountries.Any(v=>v.arrival.Contains("ANY"))) continue;
                                                }
                                                // Departure and arrival matches alone are not enough
                                                // here; some entry must also have journey type
                                                // "ANY".
                                                if (!goPaymentGateway.supportedCountries.Any(v=>v.journeyType== "ANY")) continue;
                                            }
                                        }
                                    }
                                    // Gateways with no country list, and those passing the country
                                    // rule, arrive here. Each payment type code selects the flag
                                    // it controls, and codes not listed in the switch are ignored.
                                    foreach (var gatewayPaymentType in goPaymentGateway.paymentTypes)
                                    {
                                        switch (gatewayPaymentType.code)
                                        {
                                            case "Wallet":
                                                // An empty wallet list leaves the flag as it was; if
                                                // no entry is on the promo's list, the flag ends
                                                // false.
                                                foreach (var pttm in gatewayPaymentType.allowedPayments)
                                                {
                                                    // The loop stops at the first wallet entry the promo
                                                    // allows, so a later entry it does not allow cannot
                                                    // hide the wallet again.
                                                    IsPayTmVisible = GoBinPromoManager.Instance.AllowedGateways.Contains(pttm.code);
                                                    if (IsPayTmVisible) break;
                                                }

                                                break;
                                            case "CreditDebit":
                                                foreach (var ammex in gatewayPaymentType.allowedPayments)
                                                {
                                                    // Only the entry coded "A1" sets the Amex flag, to
                                                    // whether the promo lists that code; other codes
                                                    // leave Amex alone.
                                                    if (ammex.code == "A1")
                                                    {
                                                        IsAmexCardAvailable = GoBinPromoManager.Instance.AllowedGateways.Contains(ammex.code);
                                                    }
                                                    // Set for every entry, so stored cards and the
                                                    // save-card option are hidden whenever this
                                                    // credit/debit type has at least one entry.
                                                    IsStoredCardsVisible = false;
                                                    IsSaveCardCheckedVisible = false;
                                                }

                                                break;
                                            case "NetBank":
                                                // An empty net banking list leaves the flag
                                                // unchanged, and a list with no allowed entry leaves
                                                // it false.
                                                foreach (var netbank in gatewayPaymentType.allowedPayments)
                                                {
                                                    // As for the wallet: the first entry the promo allows decides.
                                                    IsNetBankingAvailable = GoBinPromoManager.Instance.AllowedGateways.Contains(netbank.code);
                                                    if (IsNetBankingAvailable) break;
                                                }
                                                break;
                                            case "UPI":

                                                // Entries not on the promo's list change nothing. So
                                                // UPI stays false from the reset unless some allowed
                                                // entry was found.
                                                foreach (var upi in gatewayPaymentType.allowedPayments)
                                                {
                                                    if (GoBinPromoManager.Instance.AllowedGateways.Contains(upi.code))
                                                    {
                                                        // The outcome depends on the whole gateway list, not
                                                        // on the gateway being walked: it needs any allowed
                                                        // gateway coded "UPI" whose currencies fit.
                                                        if (GoResourceManager.GoInstance.GoPaymentGateway.Any(x =>
                                                            x.code == "UPI" && x.allowed && (x.supportedCurrencies == null || x.supportedCurrencies.Contains("ANY") || x.supportedCurrencies.Contains(bookingCurrency))))
                                                        {
                                                            // Any has just confirmed a match, so FirstOrDefault
                                                            // cannot return null here; the timeout comes from
                                                            // the first matching UPI gateway.
                                                            UPITimeOut = GoResourceManager.GoInstance.GoPaymentGateway.FirstOrDefault(x => x.code == "UPI" && x.allowed && (x.supportedCurrencies == null || x.supportedCurrencies.Contains("ANY") || x.supportedCurrencies.Contains(bookingCurrency))).UPITimeOut;
                                                            IsUPIAvailable = true;
                                                        }
                                                        else
                                                            IsUPIAvailable = false;
                                                    }
                                                }
                                                break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // With a named gateway list, PNR credit and vouchers are turned off after the
                    // loop even if no gateway was kept.
                    PaymentPnrCreditViewModel.PaymentPnrCreditEnabled = false;
                    PaymentVoucherViewModel.PaymentVoucherEnabled = false;
                }
                else if (GoResourceManager.GoInstance.GoPaymentGateway != null)
                {
                    // The wallet is visible when any gateway coded "PAYTM" lists the booking
                    // currency or "ANY" and passes the same country rule as the promo loop.
                    IsPayTmVisible = GoResourceManager.GoInstance.GoPaymentGateway.Any(u =>
                    {
                        if (u.code == "PAYTM")
                        {
                            if (u.supportedCurrencies.Contains(bookingCurrency) || u.supportedCurrencies.Contains("ANY"))
                            {
                                // With no country list, the currency match alone makes the wallet
                                // visible.
                                if (u.supportedCountries != null)
                                {
                                    if ((!u.supportedCountries.Any(v => v.departure.Contains(origincountry)) && !u.supportedCountries.Any(v => v.departure.Contains("ANY"))) || !u.supportedCountries.Any(v => v.journeyType == "ONWARD"))
                                    {
                                        if ((!u.supportedCountries.Any(v => v.arrival.Contains(destinationCountry)) && !u.supportedCountries.Any(v => v.arrival.Contains("ANY"))) || !u.supportedCountries.Any(v => v.journeyType == "RETURN"))
                                        {
                                            // Both route tests failed here, so the departure,
                                            // arrival and journey type "ANY" checks decide, and
                                            // any failure returns false.
                                            if (u.supportedCountries.Any(v => v.departure.Contains(origincountry)) || u.supportedCountries.Any(v => v.departure.Contains("ANY")))
                                            {

                                                if (u.supportedCountries.Any(v => v.arrival.Contains(destinationCountry)) || u.supportedCountries.Any(v => v.arrival.Contains("ANY")))
                                                {

                                                    return u.supportedCountries.Any(v => v.journeyType == "ANY");
                                                }
                                            }
                                            return false;
                                        }
                                    }
                                }
                                // Reached when there is no country list or when the onward or
                                // return test passed.
                                return true;
                            }
                        }

                        return false;

                    });

                    // Net banking and Amex come only from the first PAYU gateway whose currencies
                    // fit. Later PAYU gateways are not consulted, and if none fits the list is
                    // null.
                    var allowedPayments = GoResourceManager.GoInstance.GoPaymentGateway.FirstOrDefault(u => u.code == "PAYU" && (u.supportedCurrencies == null || u.supportedCurrencies.Contains(bookingCurrency) || u.supportedCurrencies.Contains("ANY")))?.paymentTypes;

                    // Applies the currency and country rule to the payment type coded "NetBank".
                    // Comparing the nullable result with true turns a missing list into false.
                    IsNetBankingAvailable = allowedPayments?.Any(u =>
                            {
                                if (u.code == "NetBank")
                                {                                        
                                        if (u.supportedCurrencies == null || u.supportedCurrencies.Contains(bookingCurrency) || u.supportedCurrencies.Contains("ANY"))
                                        {
                                            if (u.supportedCountries != null)
                                            {
                                                if ((!u.supportedCountries.Any(v => v.departure.Contains(origincountry)) && !u.supportedCountries.Any(v => v.departure.Contains("ANY"))) || !u.supportedCountries.Any(v => v.journeyType == "ONWARD"))
                                                {
                                                    if ((!u.supportedCountries.Any(v => v.arrival.Contains(destinationCountry)) && !u.supportedCountries.Any(v => v.arrival.Contains("ANY"))) || !u.supportedCountries.Any(v => v.journeyType == "RETURN"))
                                                    {
                                                        if (u.supportedCountries.Any(v => v.departure.Contains(origincountry)) || u.supportedCountries.Any(v => v.departure.Contains("ANY")))
                                                        {
                                                            if (u.supportedCountries.Any(v => v.arrival.Contains(destinationCountry)) || u.supportedCountries.Any(v => v.arrival.Contains("ANY")))
                                                            {

                                                                return u.supportedCountries.Any(v => v.journeyType == "ANY");
                                                            }
                                                        }
                                                        return false;
                                                    }
                                                }
                                            }

                                            return true;
                                        }
                                    

                                }
                                return false;
                            }) == true;
                    // Only the first CreditDebit type's allowed payments are checked for Amex;
                    // without that type the list is null and Amex ends false.
                    var allowedPayments1 = allowedPayments?.FirstOrDefault(u => u.code == "CreditDebit")?.allowedPayments; //THis is used for Finding is AMEX card is available



                    // Amex is available when the entry coded "A1" fits the currency and passes the
                    // country rule.
                    IsAmexCardAvailable = allowedPayments1?.Any(u =>
                    {
                        if (u.code == "A1")
                        {
                            if (u.supportedCurrencies == null || u.supportedCurrencies.Contains(bookingCurrency) || u.supportedCurrencies.Contains("ANY"))
                            {
                                if (u.supportedCountries != null)
                                {
                                    if ((!u.supportedCountries.Any(v => v.departure.Contains(origincountry)) && !u.supportedCountries.Any(v => v.departure.Contains("ANY"))) || !u.supportedCountries.Any(v => v.journeyType == "ONWARD"))
                                    {
                                        if ((!u.supportedCountries.Any(v => v.arrival.Contains(destinationCountry)) && !u.supportedCountries.Any(v => v.arrival.Contains("ANY"))) || !u.supportedCountries.Any(v => v.journeyType == "RETURN"))
                                        {
                                            if (u.supportedCountries.Any(v => v.departure.Contains(origincountry)) || u.supportedCountries.Any(v => v.departure.Contains("ANY")))
                                            {

                                                if (u.supportedCountries.Any(v => v.arrival.Contains(destinationCountry)) || u.supportedCountries.Any(v => v.arrival.Contains("ANY")))
                                                {

                                                    return u.supportedCountries.Any(v => v.journeyType == "ANY");
                                                }
                                            }
                                            return false;
                                        }
                                    }
                                }
                                return true;
                            }
                        }
                        return false;
                    }) == true;
                    // Without a named gateway list, the promo does not block PNR credit or
                    // vouchers.
                    PaymentPnrCreditViewModel.PaymentPnrCreditEnabled = true;
                    PaymentVoucherViewModel.PaymentVoucherEnabled = true;
                    // UPI ignores route countries: any allowed UPI gateway with a fitting currency
                    // makes it available, and the first such gateway supplies the timeout.
                    if (GoResourceManager.GoInstance.GoPaymentGateway.Any(x =>
                        x.code == "UPI" && x.allowed && (x.supportedCurrencies == null ||
                                                         x.supportedCurrencies.Contains("ANY") ||
                                                         x.supportedCurrencies.Contains(bookingCurrency))))
                    {
                        UPITimeOut = GoResourceManager.GoInstance.GoPaymentGateway.FirstOrDefault(x =>
                            x.code == "UPI" && x.allowed && (x.supportedCurrencies == null ||
                                                             x.supportedCurrencies.Contains("ANY") ||
                                                             x.supportedCurrencies.Contains(bookingCurrency))).UPITimeOut;
                        IsUPIAvailable = true;
                    }
                    else
                        IsUPIAvailable = false;
                }
            }
            else if (GoResourceManager.GoInstance.GoPaymentGateway != null)
            {

                // No card-restricted promo in the booking flow: the flags are derived as in the
                // branch above, and here PAYTM is also accepted when it has no currency list.
                IsPayTmVisible = GoResourceManager.GoInstance.GoPaymentGateway.Any(u =>
                {
                    if (u.code == "PAYTM")
                    {
                        if (u.supportedCurrencies == null || u.supportedCurrencies.Contains(bookingCurrency) || u.supportedCurrencies.Contains("ANY"))
                        {
                            // With no country list, a currency match is enough.
                            if (u.supportedCountries != null)
                            {
                                if ((!u.supportedCountries.Any(v => v.departure.Contains(origincountry)) && !u.supportedCountries.Any(v => v.departure.Contains("ANY"))) || !u.supportedCountries.Any(v => v.journeyType == "ONWARD"))
                                {
                                    if ((!u.supportedCountries.Any(v => v.arrival.Contains(destinationCountry)) && !u.supportedCountries.Any(v => v.arrival.Contains("ANY"))) || !u.supportedCountries.Any(v => v.journeyType == "RETURN"))
                                    {
                                        // Both route tests failed, so a departure match, an
                                        // arrival match and journey type "ANY" are all needed.
                                        if (u.supportedCountries.Any(v => v.departure.Contains(origincountry)) || u.supportedCountries.Any(v => v.departure.Contains("ANY")))
                                        {

                                            if (u.supportedCountries.Any(v => v.arrival.Contains(destinationCountry)) || u.supportedCountries.Any(v => v.arrival.Contains("ANY")))
                                            {

                                                return u.supportedCountries.Any(v => v.journeyType == "ANY");
                                            }
                                        }
                                        return false;
                                    }
                                }
                            }
                            return true;
                        }
                    }

                    return false;

                });

                // As above, only the first PAYU gateway whose currencies fit is read for net
                // banking and Amex.
                var allowedPayments = GoResourceManager.GoInstance.GoPaymentGateway.FirstOrDefault(u => u.code == "PAYU" && (u.supportedCurrencies == null || u.supportedCurrencies.Contains(bookingCurrency) || u.supportedCurrencies.Contains("ANY")))?.paymentTypes;

                // A missing PAYU payment list gives null, which the comparison with true turns
                // into false.
                IsNetBankingAvailable = allowedPayments?.Any(u =>
                {
                    if (u.code == "NetBank")
                    {
                        if (u.supportedCurrencies == null || u.supportedCurrencies.Contains(bookingCurrency) || u.supportedCurrencies.Contains("ANY"))
                        {
                            if (u.supportedCountries != null)
                            {
                                if ((!u.supportedCountries.Any(v => v.departure.Contains(origincountry)) && !u.supportedCountries.Any(v => v.departure.Contains("ANY"))) || !u.supportedCountries.Any(v => v.journeyType == "ONWARD"))
                                {
                                    if ((!u.supportedCountries.Any(v => v.arrival.Contains(destinationCountry)) && !u.supportedCountries.Any(v => v.arrival.Contains("ANY"))) || !u.supportedCountries.Any(v => v.journeyType == "RETURN"))
                                    {
                                        if (u.supportedCountries.Any(v => v.departure.Contains(origincountry)) || u.supportedCountries.Any(v => v.departure.Contains("ANY")))
                                        {
                                            if (u.supportedCountries.Any(v => v.arrival.Contains(destinationCountry)) || u.supportedCountries.Any(v => v.arrival.Contains("ANY")))
                                            {

                                                return u.supportedCountries.Any(v => v.journeyType == "ANY");
                                            }
                                        }
                                        return false;
                                    }
                                }
                            }
                            return true;
                        }
                    }
                    return false;
                }) == true;
                // Only the first CreditDebit type is consulted for the Amex entry.
                var allowedPayments1 = allowedPayments?.FirstOrDefault(u => u.code == "CreditDebit")?.allowedPayments; //THis is used for Finding is AMEX card is available



                // Same currency and country rule, applied to the entry coded "A1".
                IsAmexCardAvailable = allowedPayments1?.Any(u =>
                {
                    if (u.code == "A1")
                    {
                        if (u.supportedCurrencies == null || u.supportedCurrencies.Contains(bookingCurrency) || u.supportedCurrencies.Contains("ANY"))
                        {
                            if (u.supportedCountries != null)
                            {
                                if ((!u.supportedCountries.Any(v => v.departure.Contains(origincountry)) && !u.supportedCountries.Any(v => v.departure.Contains("ANY"))) || !u.supportedCountries.Any(v => v.journeyType == "ONWARD"))
                                {
                                    if ((!u.supportedCountries.Any(v => v.arrival.Contains(destinationCountry)) && !u.supportedCountries.Any(v => v.arrival.Contains("ANY"))) || !u.supportedCountries.Any(v => v.journeyType == "RETURN"))
                                    {
                                        if (u.supportedCountries.Any(v => v.departure.Contains(origincountry)) || u.supportedCountries.Any(v => v.departure.Contains("ANY")))
                                        {

                                            if (u.supportedCountries.Any(v => v.arrival.Contains(destinationCountry)) || u.supportedCountries.Any(v => v.arrival.Contains("ANY")))
                                            {

                                                return u.supportedCountries.Any(v => v.journeyType == "ANY");
                                            }
                                        }
                                        return false;
                                    }
                                }
                            }
                            return true;
                        }
                    }
                    return false;
                }) == true;
                // Outside the promo path, PNR credit and vouchers are always switched on when the
                // gateway list is loaded.
                PaymentPnrCreditViewModel.PaymentPnrCreditEnabled = true;
                PaymentVoucherViewModel.PaymentVoucherEnabled = true;
                // As in the promo branch, UPI depends only on an allowed UPI gateway with a
                // fitting currency, not on the route.
                if (GoResourceManager.GoInstance.GoPaymentGateway.Any(x =>
                    x.code == "UPI" && x.allowed && (x.supportedCurrencies == null ||
                                                     x.supportedCurrencies.Contains("ANY") ||
                                                     x.supportedCurrencies.Contains(bookingCurrency))))
                {
                    UPITimeOut = GoResourceManager.GoInstance.GoPaymentGateway.FirstOrDefault(x =>
                        x.code == "UPI" && x.allowed && (x.supportedCurrencies == null ||
                                                         x.supportedCurrencies.Contains("ANY") ||
                                                         x.supportedCurrencies.Contains(bookingCurrency))).UPITimeOut;
                    IsUPIAvailable = true;
                }
                else
                    IsUPIAvailable = false;

            }
            // Runs once every branch has finished, including when no gateway list is loaded and
            // only the UPI reset took effect.
            InitializePaymentGatewayList();
        }
    }
}
