/*
 * Lists the property kinds a fee rule can refer to, covering passenger, fare, station, customer
 * program, flight, timing, sales and payment attributes.
 */
using System;

namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    public enum FeeRulePropertyType
    {
        /// <summary>
        /// Values are implicit and start at 0, so Default is also what default(FeeRulePropertyType)
        /// gives. Each later member is one higher, ending with GSTStateCode at 43, so inserting or
        /// reordering members renumbers every member after it.
        /// </summary>
        Default,
        PassengerType,
        FromStationClass,
        FareClass,
        PassengerResidentCountry,
        FeeCode,
        ToStationClass,
        EventChannel,
        OrganizationGroup,
        OrganizationCode,
        AgentRole,
        BestCustomerProgramLevel,
        WorstCustomerProgramLevel,
        ExactCustomerProgramLevel,
        CarrierCode,
        SeatGroup,
        FeeType,
        ProductClass,
        SystemCode,
        TripType,
        PaymentType,
        TicketAccountingCode,
        SoldChannel,
        ItineraryFullyWithinCountry,
        ChangeReasonCode,
        GuestRecognitionLevel,
        FlightType,
        FareType,
        DayOfWeek,
        StartTimeOfDay,
        EndTimeOfDay,
        StartFlightNumberRange,
        EndFlightNumberRange,
        MinAdvancedPurchaseDays,
        FareDiscount,
        BookingStatus,
        EarliestAdvancedPurchaseDays,
        SalesStartTimeOfDay,
        SalesEndTimeOfDay,
        BookingCurrency,
        CardSubType,
        PaymentMethodCode,
        ServiceBundle,
        GSTStateCode
    }
}
