namespace MelnoRia.Services.DllCode.MobileAbstractions.Utilities
{
    /// <summary>
    /// GraphQL text shared by several queries.
    /// </summary>
    public static class GraphQlConstants
    {
        /// <summary>
        /// The fragment every boardingPassByJourney query spreads (...BoardingPassesCollection),
        /// asking for the fields of the reservation API's BoardingPassesCollection model.
        /// </summary>
        public const string BoardingPassByJourneyFragments =
            "fragment BoardingPassesCollection on BoardingPassesCollection { recordLocator currencyCode contactPhoneNumber " +
            "boardingPasses { ...BoardingPass } } " +
            "fragment BoardingPass on BoardingPass { userName iataCode fareBasisCode fareClass baseFare totalFare totalCost discountedFare totalTax receiptNumber " +
            "passenger { type gender customerNumber dateOfBirth selecteeString " +
            "name { first middle last title suffix } " +
            "barCode { data hmac } } " +
            "segments { transportationName departureGate boardingTime type international ticketNumber infantTicketNumber ticketIndicator " +
            "cabinOfService classOfService externalClassOfService fareClassName productClassName externalRecordLocator hasInfant " +
            "designator { origin originStationName destination destinationStationName departure arrival } " +
            "identifier { identifier carrierCode opSuffix } " +
            "program { name number levelName } " +
            "legs { liftStatus operatedByText subjectToGovernmentApproval codeShareIndicator bppr " +
            "seat { column row designator } " +
            "boarding { boardingSequence boardingZone externalBoardingZone } " +
            "designator { origin destination departure arrival } " +
            "identifier { carrierName identifier carrierCode opSuffix } } } }";
    }
}
