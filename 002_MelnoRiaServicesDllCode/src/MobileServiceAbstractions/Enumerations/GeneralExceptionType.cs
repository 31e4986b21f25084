using System.Runtime.Serialization;

namespace MelnoRia.Services.DllCode.MobileServiceAbstractions.Enumerations
{
    /// <summary>
    /// Error codes the reservation service can report, kept as a short so every value must fit in
    /// -32768..32767; the largest here is 4012. Groups run 1000-1536 for general failures,
    /// 3001-3100 for missing permissions and 4000-4012 for the payment system. The numbers are not
    /// contiguous, so code must not assume every value in a range is defined or loop over ranges by
    /// arithmetic. An undefined number received from the service still casts to this type without
    /// error, so callers need a fallback branch.
    /// </summary>
    public enum GeneralExceptionType : short
    {

        /// <summary>
        /// With DataContract serialization, [EnumMember] without a Value makes the member name the
        /// serialized text. Renaming any member therefore changes what goes over the wire, even
        /// when its number stays the same. Changing a number breaks code that compares or stores
        /// the raw short. Treat both the names and the numbers as fixed.
        /// </summary>
        [EnumMember]
        GenericException = 1000,

        /// <summary>Invalid account type. Pertains to licenses.</summary>
        [EnumMember]
        AccountType = 1001,

        /// <summary>
        /// This is separate from BookingNotFound (1013); the service can return either code, so a
        /// check for a missing booking has to accept both.
        /// </summary>
        [EnumMember]
        NoBookingFound = 1002,

        /// <summary>exception.1003=An agency has already been assigned to this booking</summary>
        [EnumMember]
        AgencyAccount = 1003,

        /// <summary>exception.1004=Invalid agent</summary>
        [EnumMember]
        AgentAuthentication = 1004,

        /// <summary>exception.1005=The agent name already exists or is duplicated</summary>
        [EnumMember]
        AgentNameExists = 1005,

        /// <summary>exception.1006=Agent not found</summary>
        [EnumMember]
        AgentNotFound = 1006,

        /// <summary>exception.1007=Agent is not active</summary>
        [EnumMember]
        AgentNotActive = 1007,

        /// <summary>exception.1008=all activities for this agent are blocked</summary>
        [EnumMember]
        AllActivitiesBlocked = 1008,

        /// <summary>exception.1009=Airline code does not belong to GDS</summary>
        [EnumMember]
        AirlineCodeDoesNotBelongToGDS = 1009,

        /// <summary>exception.1010=You are not authorized to perform this action</summary>
        [EnumMember]
        Authorization = 1010,

        /// <summary>exception.1011=booking is already in queue specified</summary>
        [EnumMember]
        BookingAlreadyInQueue = 1011,

        /// <summary>exception.1012=booking was not cancelled, possible data error</summary>
        [EnumMember]
        BookingNotCanceled = 1012,

        /// <summary>exception.1013=booking not found</summary>
        [EnumMember]
        BookingNotFound = 1013,

        /// <summary>exception.1014=The booking was modified by someone else.</summary>
        [EnumMember]
        BookingWasModified = 1014,

        /// <summary>exception.1015=already exists</summary>
        [EnumMember]
        CategoryConditionExists = 1015,

        /// <summary>exception.1016=CheckIn.ConfigResource.Duplicated</summary>
        [EnumMember]
        CheckInConfigResourceDuplicated = 1016,

        /// <summary>exception.1017=CheckIn.ConfigResource.NotFound</summary>
        [EnumMember]
        CheckInConfigResourceNotFound = 1017,

        /// <summary>exception.1018=fare class not available for inventory request type</summary>
        [EnumMember]
        ClassNotAvailable = 1018,

        /// <summary>exception.1019=duplicated console help file</summary>
        [EnumMember]
        ConsoleHelpFileDuplicated = 1019,

        /// <summary>exception.1020=Console help file could not be found</summary>
        [EnumMember]
        ConsoleHelpFileNotFound = 1020,

        /// <summary>exception.1021=Currency code must not be empty or null</summary>
        [EnumMember]
        CurrencyCode = 1021,

        /// <summary>exception.1022=Source work sheet column header not found in Farebasis for installation language</summary>
        [EnumMember]
        CurrencyConversion = 1022,

        /// <summary>exception.1023=Duplicate mappings between regions and fees not allowed</summary>
        [EnumMember]
        DuplicatedRegionFee = 1023,

        /// <summary>exception.1024=Unable to add leg - duplicated leg exists</summary>
        [EnumMember]
        DuplicateLeg = 1024,

        /// <summary>exception.1025=already exists</summary>
        [EnumMember]
        FareBasisExists = 1025,

        /// <summary>exception.1026=already exists</summary>
        [EnumMember]
        FareBatchExists = 1026,

        /// <summary>exception.1027=No Fare Available</summary>
        [EnumMember]
        FareNotAvailable = 1027,

        /// <summary>exception.1028=already exists</summary>
        [EnumMember]
        FareVersionExists = 1028,

        /// <summary>exception.1029=Fee Calculation</summary>
        [EnumMember]
        FeeCalculation = 1029,

        /// <summary>exception.1030=event filter is already in queue specified</summary>
        [EnumMember]
        FilterAlreadyInQueue = 1030,

        /// <summary>exception.1031=Flight following information not found</summary>
        [EnumMember]
        FlightFollowingInfoNotFound = 1031,

        /// <summary>exception.1032=Flight Segment count equals zero.</summary>
        [EnumMember]
        FlightSegmentCountsZero = 1032,

        /// <summary>exception.1033=At least one segment in the booking does not belong to this system.</summary>
        [EnumMember]
        FlightSegmentsNotBelongToUs = 1033,

        /// <summary>exception.1034=One of the arguments has an invalid value</summary>
        [EnumMember]
        InvalidArgument = 1034,

        /// <summary>exception.1035=The Inventory Leg being added to the AU has a status different from the other legs.</summary>
        [EnumMember]
        InvalidAUAllocation = 1035,

        /// <summary>exception.1036=Currency code must not be empty or null</summary>
        [EnumMember]
        InvalidCurrency = 1036,

        /// <summary>exception.1037=The parent container parameter does not equal the parent of the current container.</summary>
        [EnumMember]
        InvalidParentContainer = 1037,

        /// <summary>exception.1038=Invalid pax count. Count is greater than the configured max pax count</summary>
        [EnumMember]
        InvalidPaxCount = 1038,

        /// <summary>exception.1039=The role was null</summary>
        [EnumMember]
        InvalidRole = 1039,

        /// <summary>exception.1040=The journey on which the request is made is not found in the booking.</summary>
        [EnumMember]
        JourneyNotFound = 1040,

        /// <summary>exception.1041=Leg status must be Normal to perform action</summary>
        [EnumMember]
        LegStatusNotNormal = 1041,

        /// <summary>exception.1042=Group Bookings not supported</summary>
        [EnumMember]
        GroupBookingsNotSupported = 1042,

        /// <summary>exception.1043=The organization name could not be found</summary>
        [EnumMember]
        InvalidOrganization = 1043,

        /// <summary>exception.1044=The role member could not be found</summary>
        [EnumMember]
        NoAgentRoles = 1044,

        /// <summary>exception.1045=The booking to be moved is not in the session</summary>
        [EnumMember]
        DividedBookingNotFound = 1045,

        /// <summary>exception.1046=The the sum of all pax counts is 0</summary>
        [EnumMember]
        PassengerCountsZero = 1046,

        /// <summary>exception.1047=Password change required</summary>
        [EnumMember]
        PasswordChange = 1047,

        /// <summary>exception.1048=Password has expired</summary>
        [EnumMember]
        PasswordExpired = 1048,

        /// <summary>exception.1049=The person could not be found</summary>
        [EnumMember]
        PersonNotFound = 1049,

        /// <summary>exception.1050=GDS Names don't match. (Load from GDS)</summary>
        [EnumMember]
        GDSNamesNoMatch = 1050,

        /// <summary>exception.1051=Unsupported message type.</summary>
        [EnumMember]
        MessageIdentifierNotSupported = 1051,

        /// <summary>exception.1052=category already exists for queue.</summary>
        [EnumMember]
        QueueCategoryExists = 1052,

        /// <summary>exception.1053=already exists</summary>
        [EnumMember]
        QueueExists = 1053,

        /// <summary>exception.1054=queue is locked</summary>
        [EnumMember]
        QueueLocked = 1054,

        /// <summary>exception.1055=Refund only allowed for refundable fare rules.</summary>
        [EnumMember]
        RefundPolicy = 1055,

        /// <summary>exception.1056=duplicate rule basis code exists</summary>
        [EnumMember]
        RuleBasisExists = 1056,

        /// <summary>exception.1057=RuleFareType already exists</summary>
        [EnumMember]
        RuleFareTypeExists = 1057,

        /// <summary>exception.1058=RulePax already exists</summary>
        [EnumMember]
        RulePaxExists = 1058,

        /// <summary>exception.1059=already exists</summary>
        [EnumMember]
        RuleVersionExists = 1059,

        /// <summary>exception.1060=Segment not found</summary>
        [EnumMember]
        SegmentNotFound = 1060,

        /// <summary>exception.1061=To many corresponding bookings exist on target to merge.</summary>
        [EnumMember]
        TooManyMatchingBookingsFound = 1061,

        /// <summary>exception.1062=Too many source Res/Load/Sells</summary>
        [EnumMember]
        TooManySourceRLS = 1062,

        /// <summary>exception.1063=Duplicate passenger name</summary>
        [EnumMember]
        DuplicatePassengerName = 1063,

        /// <summary>exception.1064=Manifest to large</summary>
        [EnumMember]
        ManifestToLarge = 1064,

        /// <summary>exception.1065=Booking Queue does not exist</summary>
        [EnumMember]
        BookingQueueDoesNotExist = 1065,

        /// <summary>exception.1066=Record locator from session controller does not match record locator of first booking in result set.</summary>
        [EnumMember]
        RecordLocatorDoesNotMatch = 1066,

        /// <summary>exception.1067=This fare basis could not be found for this flight leg</summary>
        [EnumMember]
        FareBasisNotFound = 1067,

        /// <summary>exception.1068=Inventory Leg Status not found for the date specified in the schedule.</summary>
        [EnumMember]
        InventoryLegStatusNotFound = 1068,

        /// <summary>exception.1069=Inventory Leg Status must be locked before the current operation is called.</summary>
        [EnumMember]
        InventoryLegStatusNotLocked = 1069,

        /// <summary>exception.1070=SSR not available for the flight leg specified.</summary>
        [EnumMember]
        SSRNotAvailable = 1070,

        /// <summary>exception.1071=The value of the specified application setting is invalid.</summary>
        [EnumMember]
        InvalidAppSetting = 1071,

        /// <summary>exception.1072=Lockout vs. Retrieve mismatch</summary>
        [EnumMember]
        BookingRetrieveLockout = 1072,

        /// <summary>exception.1073=Thrown when retrive invalid booking for update or lockout.</summary>
        [EnumMember]
        BookingRetrieveValidate = 1073,

        /// <summary>exception.1074=Invalid logon (user name or password incorrect) or invalid station (not in agents station list).</summary>
        [EnumMember]
        Logon = 1074,

        /// <summary>exception.1075=Move Not successful as STATUS_C does not allow move</summary>
        [EnumMember]
        MovePaxToRecommendedJourney = 1075,

        /// <summary>exception.1076=Recommended Journeys are not available as STATUS_C does not allow move.</summary>
        [EnumMember]
        NoRecommendedJourneys = 1076,

        /// <summary>exception.1077=Status must be closed pending to perform action</summary>
        [EnumMember]
        LegStatusNotClosedPending = 1077,

        /// <summary>exception.1078=Check in count and boarding count do not match</summary>
        [EnumMember]
        BoardingCheckInCountDoNotMatch = 1078,

        /// <summary>exception.1079=Flight cannot be closed</summary>
        [EnumMember]
        CannotCloseFlight = 1079,

        /// <summary>exception.1080=The current operation is not supported for by web services</summary>
        [EnumMember]
        FeatureNotSupported = 1080,

        /// <summary>exception.1081 = SSR Fee Price not found</summary>
        [EnumMember]
        SSRFeePriceNotFound = 1081,

        /// <summary>exception.1082=No Fares Found</summary>
        [EnumMember]
        NoFaresFound = 1082,

        /// <summary>exception.1083=No Fares Applied</summary>
        [EnumMember]
        NoFareApplied = 1083,

        /// <summary>exception.1084=Organization was not found</summary>
        [EnumMember]
        OrganizationNotFound = 1084,

        /// <summary>exception.1085=Promotion not found</summary>
        [EnumMember]
        PromotionNotFound = 1085,

        /// <summary>exception.1086=No Promotions Applied</summary>
        [EnumMember]
        PromotionNotApplied = 1086,

        /// <summary>exception.1087=Status not changed</summary>
        [EnumMember]
        ListStatusFailed = 1087,

        /// <summary>exception.1088=API pax transferred</summary>
        [EnumMember]
        APISNotRequired = 1088,

        /// <summary>exception.1089=Flight is not in CLOSED status.</summary>
        [EnumMember]
        FlightNotClosed = 1089,

        /// <summary>exception.1090=Flight does not have a manifest.</summary>
        [EnumMember]
        NoManifestLoaded = 1090,

        /// <summary>exception.1091=APISInfo was not verified.</summary>
        [EnumMember]
        PaxNotVerified = 1091,

        /// <summary>exception.1092=Invalid passenger number.</summary>
        [EnumMember]
        InvalidPassengerNumber = 1092,

        /// <summary>exception.1093=Passenger has not been checked in. Every booking that is checked in must have a checked in passenger.</summary>
        [EnumMember]
        CheckInRequired = 1093,

        /// <summary>exception.1094 Cannot commit an aggregate PNR in which one or more bookings are not committable due to exceptions</summary>
        [EnumMember]
        CannotCommitPNR = 1094,

        /// <summary>exception.1095=GDS name lookup with given pax type and GDS family produced no results</summary>
        [EnumMember]
        PerformValidNameLookup = 1095,

        /// <summary>exception.1096=Invalid flight/date</summary>
        [EnumMember]
        InvalidFlightDate = 1096,

        /// <summary>exception.1097=Failed to move passengers</summary>
        [EnumMember]
        FailedToMovePax = 1097,

        /// <summary>exception.1098=Failed to assign seat</summary>
        [EnumMember]
        FailedToAssignSeat = 1098,

        /// <summary>exception.1099=Failed to hold seat</summary>
        [EnumMember]
        FailedToHoldSeat = 1099,

        /// <summary>exception.1100=Failed to block seat</summary>
        [EnumMember]
        FailedToBlockSeat = 1100,

        /// <summary>exception.1101=No Aircraft configuration</summary>
        [EnumMember]
        NoAircraftConfiguration = 1101,

        /// <summary>exception.1102=No checked in bags</summary>
        [EnumMember]
        NoCheckedInBags = 1102,

        /// <summary>exception.1103=Bags Exception</summary>
        [EnumMember]
        InvalidBagNumber = 1103,

        /// <summary>exception.1104=FlightInformation not set</summary>
        [EnumMember]
        NoFlightInformation = 1104,

        /// <summary>exception.1105=No passengers in session</summary>
        [EnumMember]
        NoPassengers = 1105,

        /// <summary>exception.1106=No fees loaded</summary>
        [EnumMember]
        NoFees = 1106,

        /// <summary>exception.1107=No segments loaded</summary>
        [EnumMember]
        NoSegments = 1107,

        /// <summary>exception.1108=No SSRs loaded</summary>
        [EnumMember]
        NoSSRs = 1108,

        /// <summary>exception.1109=Maximum passenger/service fares have been applied.</summary>
        [EnumMember]
        MaxFaresExceeded = 1109,

        /// <summary>exception.1110=No seat available.</summary>
        [EnumMember]
        FlightSoldOut = 1110,

        /// <summary>
        /// 1111 has no message text here. Callers get only the name, so any text shown to the user
        /// has to come from elsewhere.
        /// </summary>
        [EnumMember]
        CannotDelete = 1111,

        /// <summary>exception.1112=the current operation cannot be used to modify more than one passenger</summary>
        [EnumMember]
        CannotModifyMultiplePassengers = 1112,

        /// <summary>exception.1113=Failed to modify</summary>
        [EnumMember]
        FailedToModify = 1113,

        /// <summary>exception.1114=Too many passengers</summary>
        [EnumMember]
        TooManyPassengers = 1114,

        /// <summary>
        /// This is distinct from FlightSoldOut (1110), whose message is "No seat available". Code
        /// that handles an unavailable seat should match both values.
        /// </summary>
        [EnumMember]
        NoSeatAvailable = 1115,

        /// <summary>exception.1116=Too many booking segments</summary>
        [EnumMember]
        TooManySegments = 1116,

        /// <summary>exception.1117=Processing cannot continue.  Process page has too many legs.  Please reduce legs displayed to 50 or fewer.</summary>
        [EnumMember]
        TooManyLegs = 1117,

        /// <summary>exception.1118=Some passengers 'fare could not be paid by their selected payment method. Insufficient funds.</summary>
        [EnumMember]
        InsufficientFunds = 1118,

        /// <summary>exception.1119=Inbound message did not include an original record locator.</summary>
        [EnumMember]
        NoOriginalRecordLocator = 1119,

        /// <summary>exception.1120=Inbound message did not include a record locator.</summary>
        [EnumMember]
        NoRecordLocator = 1120,

        /// <summary>exception.1121=Printer Not ready/turned off.</summary>
        [EnumMember]
        PrinterNotFound = 1121,

        /// <summary>exception.1122=already exists</summary>
        [EnumMember]
        FeeCodeExists = 1122,

        /// <summary>exception.1123=Passenger has not been checked in. Every booking that is checked in must have a checked in passenger.</summary>
        [EnumMember]
        CheckInPnr = 1123,

        /// <summary>exception.1124=The domain code could not be found</summary>
        [EnumMember]
        InvalidDomain = 1124,

        /// <summary>exception.1125=Invalid department Id</summary>
        [EnumMember]
        InvalidDepartment = 1125,

        /// <summary>exception.1126 Duplicate Flight not allowed. </summary>
        [EnumMember]
        DuplicateFlightExists = 1126,

        /// <summary>exception.1127=Messages exist in the message Queue </summary>
        [EnumMember]
        MessageQueue = 1127,

        /// <summary>exception.1128=Fare Batch is Implemented </summary>
        [EnumMember]
        FareBatchIsImplemented = 1128,

        /// <summary>exception.1129=Failed to unassign seat</summary>
        [EnumMember]
        FailedToUnAssignSeat = 1129,

        /// <summary>exception.1130=Agreements are not in place to transfer this form of payment. Contact your airline for more information.</summary>
        [EnumMember]
        InvalidPaymentTransfer = 1130,

        /// <summary>exception.1131=Voucher was not found</summary>
        [EnumMember]
        VoucherNotFound = 1131,

        /// <summary>exception.1132=Invalid GDS name</summary>
        [EnumMember]
        GDSNameLookupInvalid = 1132,

        /// <summary>exception.1133=Holds are not allowed.</summary>
        [EnumMember]
        HoldNotAllowed = 1133,

        /// <summary>exception.1134=Specified GDS Family Name does not exist</summary>
        [EnumMember]
        GDSFamilyNameNotFound = 1134,

        /// <summary>exception.1135=Failed to void voucher</summary>
        [EnumMember]
        FailedToVoidVoucher = 1135,

        /// <summary>exception.1136=Failed to reinstate voucher</summary>
        [EnumMember]
        FailedToReinstateVoucher = 1136,

        /// <summary>exception.1137=Role has children and cannot be deleted</summary>
        [EnumMember]
        RoleHasChildren = 1137,

        /// <summary>exception.1138=Invalid voucher type. Please select OA or Travel Bank</summary>
        [EnumMember]
        InvalidVoucherType = 1138,

        /// <summary>exception.1139=Invalid amount control. Please select United or Multiple Segments</summary>
        [EnumMember]
        InvalidAmountControl = 1139,

        /// <summary>exception.1140=Invalid expiration type. Please select two years after issuance or two years after expiration date</summary>
        [EnumMember]
        InvalidExpirationType = 1140,

        /// <summary>exception.1141=Invalid issuance type. Please select Referral or Promotional</summary>
        [EnumMember]
        InvalidIssuanceType = 1141,

        /// <summary>exception.1142=Invalid voucher basis. Please select manual entry or cancel refundable</summary>
        [EnumMember]
        InvalidVoucherBasisCode = 1142,

        /// <summary>exception.1143=Invalid organization type. Please select referring or receiving organization</summary>
        [EnumMember]
        InvalidOrganizationType = 1143,

        /// <summary>exception.1144=Invalid voucher expiration control. Please select two years after issuance date or use issuance date plus voucher expiration control</summary>
        [EnumMember]
        InvalidVoucherExpirationControl = 1144,

        /// <summary>exception.1145=Lift status not default.</summary>
        [EnumMember]
        LiftStatusNotDefault = 1145,

        /// <summary>exception.1146=The total of this voucher and other vouchers exeeds the maximum valid amount for this type of voucher. Please enter an amount equal to or below the maximum or void other existing vouchers.</summary>
        [EnumMember]
        MaximumAmountExceeded = 1146,

        /// <summary>exception.1147=The person that has been added already has a referring or receiving organization.  Please select this organization or remove this person.</summary>
        [EnumMember]
        InvalidNonTransferableVoucher = 1147,

        /// <summary>exception.1148 = Invalid name type for identity lookup service</summary>
        [EnumMember]
        NameTypeAlias = 1148,

        /// <summary>exception.1149=Voucher was created with terms and conditions. Please enter a password.</summary>
        [EnumMember]
        VoucherPasswordRequired = 1149,

        /// <summary>exception.1150=The referral code you have entered has certain limitations that you might not meet with the terms of this booking.  We suggest that you receive this approval from the referring agent or yourself to satisfy the requirements of the vouchers terms and conditions</summary>
        [EnumMember]
        InvalidReferralCode = 1150,

        /// <summary>exception.1151=Refunds are not allowed with a travel bank voucher.</summary>
        [EnumMember]
        RefundsNotAllowed = 1151,

        /// <summary>exception.1152 Refunds not allowed when one or more payments do not include the refund amount.</summary>
        [EnumMember]
        RefundExceedsPayments = 1152,

        /// <summary>exception.1153=A maximum of 9 vouchers can be applied in a transaction</summary>
        [EnumMember]
        MaximumNumberOfVouchersExceeded = 1153,

        /// <summary>exception.1154=This booking does not contain a form of payment reference (FPR) wiht a voucher form of payment type</summary>
        [EnumMember]
        VoucherReversalFailed = 1154,

        /// <summary>exception.1155 Default email setting not found for national level email contact type</summary>
        [EnumMember]
        DefaultEMailNotFound = 1155,

        /// <summary>exception.1156=Unable to load the passenger true name. Missing passenger information.</summary>
        [EnumMember]
        TrueNameNotFound = 1156,

        /// <summary>exception.1157=Hold booking is not allowed because there are no ticketed passengers.</summary>
        [EnumMember]
        HoldBookingNotAllowed = 1157,

        /// <summary>exception.1158=Mergeing not allowed, AU or SLI under revenue management control.</summary>
        [EnumMember]
        UnhomogeneousMergeNotAllowed = 1158,

        /// <summary>exception.1159=Failed to purge batch of aged transactions </summary>
        [EnumMember]
        BatchExportPurgeFailed = 1159,

        /// <summary>exception.1160=Failed to transmit file</summary>
        [EnumMember]
        BatchExportFTPFailed = 1160,

        /// <summary>exception.1161=Failed to compress file</summary>
        [EnumMember]
        BatchExportFileCompressionFailed = 1161,

        /// <summary>exception.1162=The original voucher must be reversed before changes will be allowed.</summary>
        [EnumMember]
        VoucherReversalRequired = 1162,

        /// <summary>
        /// 1163 has no message text. The name is the only description available.
        /// </summary>
        [EnumMember]
        IllegalSameDayStandbyOperation = 1163,

        /// <summary>exception.1164 Journey overlap not permitted. </summary>
        [EnumMember]
        JourneysOverlap = 1164,

        /// <summary>exception.1165 : Modify not allowed with payment pending</summary>
        [EnumMember]
        PaymentPendingCantModify = 1165,

        /// <summary>exception.1166 Journey dates must be in order. </summary>
        [EnumMember]
        JourneyDatesNotInOrder = 1166,

        /// <summary>exception.1167 = Payment pending, pax cannot be check in </summary>
        [EnumMember]
        PaymentPendingCantCheckIn = 1167,

        /// <summary>exception.1168 = No passenger was requested for division. </summary>
        [EnumMember]
        NoPassengersRequestedForDivide = 1168,

        /// <summary>exception.1169 = Too many passenger were requested for division.  Cannot divide the whole booking. </summary>
        [EnumMember]
        ToManyPassengersRequestedForDivide = 1169,

        /// <summary>exception.1170 = Cannot sell this SSR.  It is applied but not sold.  </summary>
        [EnumMember]
        CannotSellSSR = 1170,

        /// <summary>exception.1171 cannot print boarding pass</summary>
        [EnumMember]
        CannotPrintBoardingPass = 1171,

        /// <summary>exception.1172 Undefined delay code</summary>
        [EnumMember]
        UndefinedDelayCode = 1172,

        /// <summary>exception.1173 Flight is not valid for specified date(s)</summary>
        [EnumMember]
        FlightNotValidForDates = 1173,

        /// <summary>exception.1174 Invalid bag tag printer number.</summary>
        [EnumMember]
        InvalidBagTagPrinterNumber = 1174,

        /// <summary>exception.1175 Organization code is not active.</summary>
        [EnumMember]
        OrganizationNotActive = 1175,

        /// <summary>exception.1176 Duplicate Confirmation number entered.</summary>
        [EnumMember]
        DuplicateBagTagEntered = 1176,

        /// <summary>exception.1177 User tried to create 2 identical routes.</summary>
        [EnumMember]
        RouteAlreadyExists = 1177,

        /// <summary>exception.1178 Delete Flight Segment</summary>
        [EnumMember]
        DeleteFlight = 1178,

        /// <summary>exception.1179 Failure in ADMSubmission, AddMisconnection</summary>
        [EnumMember]
        AddMisconnection = 1179,

        /// <summary>exception.1180 The flight leg times are invalid.</summary>
        [EnumMember]
        InvalidLegFlightTime = 1180,

        /// <summary>exception.1181 The adhoc flight leg was not valid</summary>
        [EnumMember]
        InvalidFlightLegRequest = 1181,

        /// <summary>exception.1182 AddItinerary</summary>
        [EnumMember]
        AddItinerary = 1182,

        /// <summary>exception.1183 No Aircraft sales configuration</summary>
        [EnumMember]
        NoAircraftSalesConfiguration = 1183,

        /// <summary>exception.1184 ADMSubmission</summary>
        [EnumMember]
        ItineraryChangeConflict = 1184,

        /// <summary>exception.1185 ADMSubmission, CannotProcessReplaceItineraryOpInfoMessage</summary>
        [EnumMember]
        CannotProcessReplaceItineraryOpInfoMessage = 1185,

        /// <summary>exception.1186 ADMSubmission, cannot change route</summary>
        [EnumMember]
        CannotChangeRoute = 1186,

        /// <summary>exception.1187 OperationsFrequencyDoesNotMatch</summary>
        [EnumMember]
        OpFrequencyDoesNotMatch = 1187,

        /// <summary>exception.1188 ADMSubmission, duplicate flight</summary>
        [EnumMember]
        DuplicateFlight = 1188,

        /// <summary>exception.1189 flight already exists for channel</summary>
        [EnumMember]
        FlightAlreadyExists = 1189,

        /// <summary>exception.1190 ADMSubmission, cannot process ChangeFlightDesignatorMessage</summary>
        [EnumMember]
        CannotProcessChangeFlightDesignatorMessage = 1190,

        /// <summary>exception.1191 ADMSubmission, no new date range in ChangeFlightDesignatorMessage</summary>
        [EnumMember]
        NoNewDateRangeInfo = 1191,

        /// <summary>exception.1192 ADMSubmission invalid flight number</summary>
        [EnumMember]
        InvalidFlightNumber = 1192,

        /// <summary>exception.1193 ADMSubmission can't activate schedule</summary>
        [EnumMember]
        CannotActivateSchedule = 1193,

        /// <summary>exception.1194 ADMSubmission, cannot find PRCB record</summary>
        [EnumMember]
        CannotFindPRCBRecord = 1194,

        /// <summary>exception.1195 ADMSubmission, cannot add schedule</summary>
        [EnumMember]
        CannotAddSchedule = 1195,

        /// <summary>exception.1196 ADMSubmission, cannot add schedule</summary>
        [EnumMember]
        CannotDeleteSchedule = 1196,

        /// <summary>exception.1197 Exception was thrown loading SSIMData</summary>
        [EnumMember]
        SSIMLoadError = 1197,

        /// <summary>
        /// 1198 has no message text. The number sits between ADMSubmission schedule errors, but
        /// nothing here ties it to them.
        /// </summary>
        [EnumMember]
        CannotChangePAXInfo = 1198,

        /// <summary>exception.1199 ADMSubmission, property does not exist</summary>
        [EnumMember]
        PropertyDoesNotExist = 1199,

        /// <summary>
        /// 1200 to 1202 form a run with no message text. Each one reaches callers only by name and
        /// number.
        /// </summary>
        [EnumMember]
        SearchError = 1200,

        [EnumMember]
        OrganizationDataLoadError = 1201,

        [EnumMember]
        DataBindError = 1202,

        /// <summary>exception.1203 = Generic Payment Transaction Translator Error</summary>
        [EnumMember]
        PaymentTranslatorError = 1203,

        /// <summary>exception.1204 - Invalid passenger market</summary>
        [EnumMember]
        InvalidMarket = 1204,

        /// <summary>exception.1205 - Rule not found</summary>
        [EnumMember]
        RuleNotFound = 1205,

        /// <summary>exception.1206 - Footnote not found</summary>
        [EnumMember]
        FootnoteNotFound = 1206,

        /// <summary>exception.1207 - Fare header not found</summary>
        [EnumMember]
        FareHeaderNotFound = 1207,

        /// <summary>exception.1208 - Queue is being processed</summary>
        [EnumMember]
        QueueBeingProcessed = 1208,

        /// <summary>
        /// 1209 and 1210 have no message text. They sit between documented codes 1208 and 1211.
        /// </summary>
        [EnumMember]
        CreditShellExceedsAllowedAmount = 1209,

        /// <summary>
        /// This has no message text; the name is all the service reports.
        /// </summary>
        [EnumMember]
        CheckedInPaxTypeChange = 1210,

        /// <summary>exception.1211 = RemoteFileListenerIdleTimeExceeded</summary>
        [EnumMember]
        RemoteFileListenerIdleTimeExceeded = 1211,

        /// <summary>exception.1212 = TooManyFailedLogons</summary>
        [EnumMember]
        ToManyFailedLogons = 1212,

        /// <summary>exception.1213 = Invalid channel type, not supported by authentication service provider</summary>
        [EnumMember]
        InvalidChannelType = 1213,

        /// <summary>exception.1214 - password not changed within minimum time period</summary>
        [EnumMember]
        PasswordMinimumTime = 1214,

        /// <summary>exception.1215 - the username or agent has been locked due to one of the following: agent locked by supervisor via previous authentication; the username is associated with an agent, the failed logon count has exceeded resulting in a lockout; or the agent is session locked beyond the lockout interval.</summary>
        [EnumMember]
        AgentLocked = 1215,

        /// <summary>exception.1216 - PFS flight not found for flight</summary>
        [EnumMember]
        PFSFlightNotFound = 1216,

        /// <summary>exception.1217 = PasswordPolicy</summary>
        [EnumMember]
        PasswordPolicy = 1217,

        /// <summary>exception.1218 = AgentNamePolicy</summary>
        [EnumMember]
        AgentNamePolicy = 1218,

        /// <summary>exception.1219 = CircularFlight</summary>
        [EnumMember]
        CircularFlight = 1219,

        /// <summary>exception.1220 = BookingInventorySynchInfo</summary>
        [EnumMember]
        BookingInventorySynchInfoError = 1220,

        /// <summary>exception.1221 = InvalidCarrier</summary>
        [EnumMember]
        InvalidCarrier = 1221,

        /// <summary>exception.1222 = exception.DividedBookingLacksFunding</summary>
        [EnumMember]
        DividedBookingLacksFunding = 1222,

        /// <summary>exception.1223 - Cannot check in pax</summary>
        [EnumMember]
        CannotCheckInPax = 1223,

        /// <summary>exception.1224 - Seat assignment failed. Please refer to the breeze log for further details.</summary>
        [EnumMember]
        SeatAssignment = 1224,

        /// <summary>exception.1225 - Pax already checked in</summary>
        [EnumMember]
        PaxAlreadyCheckedIn = 1225,

        /// <summary>exception.1226 - Pax already boarded</summary>
        [EnumMember]
        PaxAlreadyBoarded = 1226,

        /// <summary>exception.1227 - Pax not confirmed</summary>
        [EnumMember]
        PaxNotConfirmed = 1227,

        /// <summary>exception.1228 - Pax not standby</summary>
        [EnumMember]
        PaxNotStandby = 1228,

        /// <summary>exception.1229 - Pax not found</summary>
        [EnumMember]
        PaxNotFound = 1229,

        /// <summary>exception.1230 - Pax not checked in</summary>
        [EnumMember]
        PaxNotCheckedIn = 1230,

        /// <summary>exception.1231 - Pax not boarded</summary>
        [EnumMember]
        PaxNotBoarded = 1231,

        /// <summary>exception.1232 - Baggage not found</summary>
        [EnumMember]
        BaggageNotFound = 1232,

        /// <summary>exception.1233 - Baggage not checked in</summary>
        [EnumMember]
        BaggageNotCheckedIn = 1233,

        /// <summary>exception.1234 - Can not check baggage</summary>
        [EnumMember]
        CannotCheckBaggage = 1234,

        /// <summary>exception.1235 - Can not undo check in pax</summary>
        [EnumMember]
        CannotUndoCheckInPax = 1235,

        /// <summary>exception.1236 - APIS info not verified</summary>
        [EnumMember]
        APISNotVerified = 1236,

        /// <summary>exception.1237 - Flight not open for checkin</summary>
        [EnumMember]
        FlightNotOpenForCheckin = 1237,

        /// <summary>exception.1238 - Flight not open for boarding</summary>
        [EnumMember]
        FlightNotOpenForBoarding = 1238,

        /// <summary>exception.1239 - Pax record is locked</summary>
        [EnumMember]
        PassengerLocked = 1239,

        /// <summary>exception.1240 - Pax record has warning message</summary>
        [EnumMember]
        PassengerWarning = 1240,

        /// <summary>exception.1241 - Check in is not yet open</summary>
        [EnumMember]
        CheckInNotYetOpen = 1241,

        /// <summary>exception.1242 - Check in is closed</summary>
        [EnumMember]
        CheckInClosed = 1242,

        /// <summary>exception.1243 - Undo check in is not yet open</summary>
        [EnumMember]
        UndoCheckInNotYetOpen = 1243,

        /// <summary>exception.1244 - Undo check in is closed</summary>
        [EnumMember]
        UndoCheckInClosed = 1244,

        /// <summary>
        /// 1245 has no message text, unlike its neighbours 1244 and 1246.
        /// </summary>
        [EnumMember]
        PNRLocked = 1245,

        /// <summary>exception.1246 - Outstanding charges require payment</summary>
        [EnumMember]
        PaymentRequired = 1246,

        /// <summary>exception.1247 - Only the following payment  operations are valid: ProcessManualPayments, AuthorizePayments, CommitPayments, ReversePayments, ShellCredit, ProcessPayments, ProcessExternalPayments, and None.</summary>
        [EnumMember]
        InvalidPaymentStatusInBookingRequest = 1247,

        /// <summary>exception.1248 - Validation failed for one or more payments in the booking</summary>
        [EnumMember]
        PaymentsDidNotPassValidation = 1248,

        /// <summary>exception.1249 - Resource not found</summary>
        [EnumMember]
        ResourceNotFound = 1249,

        /// <summary>exception.1250 - Invalid Date Range</summary>
        [EnumMember]
        InvalidDateRange = 1250,

        /// <summary>exception.1251 - Invalid SSIM file</summary>
        [EnumMember]
        InvalidSSIMFile = 1251,

        /// <summary>exception.1252 - Updates to the agent organization for this account now allowed.</summary>
        [EnumMember]
        OrganizationUpdateNotAllowed = 1252,

        /// <summary>exception.1253 - Deletes to the agent organization for this account now allowed.</summary>
        [EnumMember]
        OrganizationDeleteNotAllowed = 1253,

        /// <summary>exception.1254 - Possible fee definition data error</summary>
        [EnumMember]
        FeeDefinition = 1254,

        /// <summary>exception.1255 - Duplicate third party locator detected</summary>
        [EnumMember]
        DuplicateThirdPartyLocator = 1255,

        /// <summary>exception.1256 - Fee code is inactive</summary>
        [EnumMember]
        FeeCodeInactive = 1256,

        /// <summary>exception.1257 - Password History</summary>
        [EnumMember]
        PasswordHistory = 1257,

        /// <summary>exception.1259 - Invalid station code.</summary>
        [EnumMember]
        InvalidStationCode = 1259,

        /// <summary>exception.1260 - Invalid passenger name.</summary>
        [EnumMember]
        InvalidPassengerName = 1260,

        /// <summary>exception.1261 - Sale of a seat assignment is not allowed on a round trip same day.</summary>
        [EnumMember]
        SameDayReturnSeatAssignment = 1261,

        /// <summary>exception.1262 - Cannot remove or add SSRs on checked in passengers.</summary>
        [EnumMember]
        AddRemoveSSROnCheckedInPax = 1262,

        /// <summary>exception.1263 - Lift status does not allow name change.</summary>
        [EnumMember]
        LiftStatusDoesNotAllowNameChange = 1263,

        /// <summary>exception.1264 - An organization already exists with the same code for your location.</summary>
        [EnumMember]
        DuplicateOrganizationExists = 1264,

        /// <summary>exception.1265 - Illegal operation on archived booking.</summary>
        [EnumMember]
        IllegalOperationOnArchivedBooking = 1265,

        /// <summary>exception.1266 - Duplicate SSR exists configuration.</summary>
        [EnumMember]
        DuplicateSSRExists = 1266,

        /// <summary>exception.1267 - Duplicate code exists in configuration or deployment.</summary>
        [EnumMember]
        DuplicateCodeExists = 1267,

        /// <summary>exception.1268 - Duplicate market exists for the selected country.</summary>
        [EnumMember]
        DuplicateMarketExists = 1268,

        /// <summary>exception.1269 - Duplicate promotion exists for the selected code.</summary>
        [EnumMember]
        DuplicatePromotionExists = 1269,

        /// <summary>exception.1270 - Duplicate StationConnectionTime exists for the selected time.</summary>
        [EnumMember]
        DuplicateStationConnectionTimeExists = 1270,

        /// <summary>exception.1271 - Duplicate Batch Journey exists for its key fields</summary>
        [EnumMember]
        DuplicateBatchJourneyExists = 1271,

        /// <summary>exception.1272 - Duplicate Message System exists for the identifier and action.</summary>
        [EnumMember]
        DuplicateMessageSystemExists = 1272,

        /// <summary>exception.1273 - Failed bag 24 hour prior restriction.</summary>
        [EnumMember]
        FailedBaggageTwentyFourHourRestriction = 1273,

        /// <summary>exception.1274 - Customer program code does not exist.</summary>
        [EnumMember]
        InvalidCustomerProgramCode = 1274,

        /// <summary>exception.1275 - Another checked in passenger has selected this arrival destination.  Only one passenger checked in on a booking may set this value.</summary>
        [EnumMember]
        InvalidBagDestination = 1275,

        /// <summary>exception.1276 - Nested classes are not available because the maximum number of nests has been reached.</summary>
        [EnumMember]
        NestNotAvailable = 1276,

        /// <summary>exception.1277 - Rule version exists on batch</summary>
        [EnumMember]
        RuleVersionExistsOnBatch = 1277,

        /// <summary>exception.1278 - Fare version exists on batch</summary>
        [EnumMember]
        FareVersionExistsOnBatch = 1278,

        /// <summary>exception.1279 - Inconsistent ticketing</summary>
        [EnumMember]
        InconsistentTicketing = 1279,

        /// <summary>exception.1280 - Batch invalid or missing.</summary>
        [EnumMember]
        InvalidBatch = 1280,

        /// <summary>exception.1281 - Invalid Voucher Issuance.  The voucher has not been issued.</summary>
        [EnumMember]
        InvalidVoucherIssuance = 1281,

        /// <summary>exception.1282 - Cannot add passengers through this interface.</summary>
        [EnumMember]
        AddPassengerNotAllowed = 1282,

        /// <summary>exception.1283 - Missing debug controls directory or permissions</summary>
        [EnumMember]
        MissingDebugControlsDirectoryOrPermissions = 1283,

        /// <summary>exception.1284 - Some action attempted to be performed on a group of segments that are not allowed to make such an action.</summary>
        [EnumMember]
        InvalidNumberOfSegments = 1284,

        /// <summary>exception.1285 - Moving a passenger to one of the following journies would cause a discount or restriction violation: Moving a child from under 2 an adult to under 2 a booking with an infant.</summary>
        [EnumMember]
        DivideViolatesPaxRestrictions = 1285,

        /// <summary>exception.1286 - Flight cannot be opened (invalid status)</summary>
        [EnumMember]
        CannotOpenFlight = 1286,

        /// <summary>exception.1287 - No journey request specified in request</summary>
        [EnumMember]
        NoJourneyRequest = 1287,

        /// <summary>exception.1288 - New Source Organization Code is invaid, Fares do not support this organization</summary>
        [EnumMember]
        NewSourceOrganizationCodeInvaidByFares = 1288,

        /// <summary>exception.1289 - New Source Organization Code is invaid, Payments do not support this organization</summary>
        [EnumMember]
        NewSourceOrganizationCodeInvaidByPayment = 1289,

        /// <summary>exception.1290 - Cannot perform move or cancel on some passengers because this change would require a change the residence country for them</summary>
        [EnumMember]
        CheckedInResidentCountryChange = 1290,

        /// <summary>exception.1291 - Cannot perform a move or cancel on coupons because this change requires a change to the submitting organization</summary>
        [EnumMember]
        CheckedInSourceOrganizationChange = 1291,

        /// <summary>exception.1292 - Cannot perform a move or cancel on coupons because this change requires a change to the customer program</summary>
        [EnumMember]
        CheckedInCustomerProgramChange = 1292,

        /// <summary>exception.1293 - Duplicate Booking</summary>
        [EnumMember]
        DuplicateBooking = 1293,

        /// <summary>exception.1294 - Nest has no assigned classes</summary>
        [EnumMember]
        PRBCNestHasNoAssignedClasses = 1294,

        /// <summary>exception.1295 - Notification protocol is not supported</summary>
        [EnumMember]
        NotificationProtocolTypeNotSupported = 1295,

        /// <summary>exception.1296 - Notification method is not supported</summary>
        [EnumMember]
        NotificationMethodNotSupported = 1296,

        /// <summary>exception.1297 - URL mapping not supported</summary>
        [EnumMember]
        NotificationMappingNotSupported = 1297,

        /// <summary>exception.1298 - Voucher payment not found</summary>
        [EnumMember]
        VoucherPaymentNotFound = 1298,

        /// <summary>exception.1299 - The adjustment of this voucher is not allowed</summary>
        [EnumMember]
        VoucherAdjustmentNotAllowed = 1299,

        /// <summary>
        /// From 1300 to 1365 no member carries a message, so user-facing text for this block cannot
        /// be taken from these entries. The numbers step by one through 1365.
        /// </summary>
        [EnumMember]
        InvalidPriorityCode = 1300,
        [EnumMember]
        BatchVoucherPurgeFailed = 1301,
        [EnumMember]
        InactiveCustomerProgram = 1302,
        [EnumMember]
        InvalidPhoneNumber = 1303,
        [EnumMember]
        CustomerNumberAndNameMismatch = 1304,
        [EnumMember]
        CustomerNumberNotFound = 1305,
        [EnumMember]
        InvalidCreditAccount = 1306,
        [EnumMember]
        AccountOwnerNotPresent = 1307,
        [EnumMember]
        WatchListProcessingFailed = 1308,
        [EnumMember]
        PaxHasNoSeatAssignment = 1309,
        [EnumMember]
        TTYForwardMsgFormatError = 1310,
        [EnumMember]
        PaxHasNotAgreed = 1311,
        [EnumMember]
        InvalidDateInput = 1312,
        [EnumMember]
        MinimumTimeBetweenJourneysError = 1313,
        [EnumMember]
        CannotMergeSchedules = 1314,
        [EnumMember]
        OSSocketServiceGeneralError = 1315,
        [EnumMember]
        InvalidEmailAddress = 1316,
        [EnumMember]
        PersonAssociatedWithAnotherAgent = 1317,
        [EnumMember]
        InvalidScheduleDates = 1318,
        [EnumMember]
        RecordLocatorRequired = 1319,
        [EnumMember]
        CustomerNumberRequired = 1320,
        [EnumMember]
        InvalidXRef = 1321,
        [EnumMember]
        SystemCodeMismatch = 1322,
        [EnumMember]
        RouteHasInvalidData = 1323,
        [EnumMember]
        PassiveSegmentsMayNotBeMoved = 1324,
        [EnumMember]
        InBoundCodeShareMessagingNotAllowed = 1325,
        [EnumMember]
        OutBoundCodeShareMessagingNotAllowed = 1326,
        [EnumMember]
        InBoundInterlineMessagingNotAllowed = 1327,
        [EnumMember]
        OutBoundInterlineMessagingNotAllowed = 1328,
        [EnumMember]
        InvalidActionStatusCodeChange = 1329,
        [EnumMember]
        AllotmentBasisCodeInvalid = 1330,
        [EnumMember]
        AllotmentBasisStatusInvalid = 1331,
        [EnumMember]
        AllotmentContractStatusInvalid = 1332,
        [EnumMember]
        InvalidUseOfPassiveSegment = 1333,
        [EnumMember]
        NoStationsDefinedForPassiveSegment = 1334,
        [EnumMember]
        PassengerTravelDocumentInformationMissing = 1335,
        [EnumMember]
        PassengerTravelDocumentRequired = 1336,
        [EnumMember]
        InvalidVoucherAmount = 1337,
        [EnumMember]
        InvalidSegmentType = 1338,
        [EnumMember]
        InvalidClassOfService = 1339,
        [EnumMember]
        InvalidActionStatusCode = 1340,
        [EnumMember]
        PassiveManagementNotAuthorized = 1341,
        [EnumMember]
        BuildAUProcessException = 1342,
        [EnumMember]
        EmptyResultSet = 1343,
        [EnumMember]
        GDSPaxNameLengthInvalid = 1344,
        [EnumMember]
        BookingOutOfBalance = 1345,
        [EnumMember]
        InvalidDiscountCode = 1346,
        [EnumMember]
        InvalidPaxType = 1347,
        [EnumMember]
        InvalidTicketIndicator = 1348,
        [EnumMember]
        MinimumAgeRequirementNotMet = 1349,
        [EnumMember]
        GroupBookingRequestInvalid = 1350,
        [EnumMember]
        SystemSettingNotFound = 1351,
        [EnumMember]
        APPSDeniedBoarding = 1352,
        [EnumMember]
        HoldsProcessingFailed = 1353,
        [EnumMember]
        DestinationAddressMissing = 1354,
        [EnumMember]
        EquipmentInUse = 1355,
        [EnumMember]
        SSRFeeForceWaiveOnSell = 1356,
        [EnumMember]
        FareApplicationFailure = 1357,
        [EnumMember]
        SalesConfigurationInUse = 1358,
        [EnumMember]
        EquipmentRemoved = 1359,
        [EnumMember]
        XMLValidationFailure = 1360,
        [EnumMember]
        LegNotFound = 1361,
        [EnumMember]
        DuplicateCustomerFound = 1362,
        [EnumMember]
        AQQMinimumRequirementsNotMet = 1363,
        [EnumMember]
        AddOnServicesGeneralError = 1364,
        [EnumMember]
        CustomerNumberCannotBeChanged = 1365,

        /// <summary>
        /// Numbering resumes at 1369 after 1365, so 1366 to 1368 are not members of this type. A
        /// value in that range from the service will not match any named case.
        /// </summary>
        [EnumMember]
        InventoryNotFound = 1369,
        [EnumMember]
        WatchListPersonMoveFailure = 1370,
        [EnumMember]
        InvalidTimeInJourney = 1371,
        [EnumMember]
        AQQAuthorizationFailed = 1372,
        [EnumMember]
        FlightTimeValidationError = 1373,
        [EnumMember]
        NoBookingLoaded = 1374,
        [EnumMember]
        ExternalCommandConfigResourceNotFound = 1375,
        [EnumMember]
        ExternalCommandConfigResourceDuplicated = 1376,
        [EnumMember]
        InvalidExternalCommandConfigXml = 1377,

        /// <summary>exception.1378=Serialization of object failed</summary>
        [EnumMember]
        SerializationFailed = 1378,
        /// <summary>
        /// 1379 to 1399 have no message text, apart from 1378 just above.
        /// </summary>
        [EnumMember]
        WebServiceConnectionFailure = 1379,
        [EnumMember]
        CannotCheckInWithBalanceDue = 1380,
        [EnumMember]
        TimeEventExists = 1381,
        [EnumMember]
        InvalidFlightQueueSearchRequest = 1382,
        [EnumMember]
        SecureFlightInhibited = 1383,
        [EnumMember]
        ESTAInhibited = 1384,
        [EnumMember]
        ESTANoApplicationOnFile = 1385,
        [EnumMember]
        ESTATravelDocReq = 1386,
        [EnumMember]
        BookingUnavailable = 1387,
        [EnumMember]
        BookingContactInfoIncomplete = 1388,
        [EnumMember]
        PassengerInfoIncomplete = 1389,
        [EnumMember]
        EquipmentNotActive = 1390,
        [EnumMember]
        MarketingConfigurationNotActive = 1391,
        [EnumMember]
        PaxMissingAPISRequirement = 1392,
        [EnumMember]
        IllegalQueueModification = 1393,
        [EnumMember]
        QueueMoveError = 1394,
        [EnumMember]
        InboundPRLFlightNotFound = 1395,
        [EnumMember]
        PaxAndTravelDocDetailsMismatch = 1396,
        [EnumMember]
        InvalidMCCPaymentType = 1397,
        [EnumMember]
        InsufficientLoyaltyPayments = 1398,
        [EnumMember]
        FareOverrideNotAllowed = 1399,

        /// <summary>exception.1400=Flight is already closed</summary>
        [EnumMember]
        FlightAlreadyClosed = 1400,

        /// <summary>exception.1401=Flight is not hosted</summary>
        [EnumMember]
        FlightNotHosted = 1401,

        /// <summary>exception.1402=Error occurred during Security Flight validation</summary>
        [EnumMember]
        SFOverrideException = 1402,

        /// <summary>exception.1403=Heart.Beat.Performance.Alarm</summary>
        [EnumMember]
        QueueMonitorHeartBeat = 1403,

        /// <summary>exception.1404=Message.Delay.Alarm</summary>
        [EnumMember]
        QueueMonitorMessageDelay = 1404,

        /// <summary>exception.1405=Download.Performance.Alarm</summary>
        [EnumMember]
        QueueMonitorPerformance = 1405,

        /// <summary>exception.1406=MaxInfAge</summary>
        [EnumMember]
        MissingMaxInfantAge = 1406,

        /// <summary>exception.1407=InfantAgeOutOfRange</summary>
        [EnumMember]
        InfantAgeOutOfRange = 1407,

        /// <summary>exception.1408=Cannot override adhoc flight changes like aircraft type, operations status code, paxContainer status code, journeys</summary>
        [EnumMember]
        CannotOverrideAdhocFlightChanges = 1408,

        /// <summary>exception.1409=No station code supplied</summary>
        [EnumMember]
        NoStationCode = 1409,

        /// <summary>exception.1410=Duplicate document detected</summary>
        [EnumMember]
        DuplicateTravelDoc = 1410,

        /// <summary>exception.1411=Cannot check in a booking with a balance due. Payment required for booking.</summary>
        [EnumMember]
        CannotBoardWithBalanceDue = 1411,

        /// <summary>exception.1412=Cannot retrieve booking due to incomplete Secure Flight pax data</summary>
        [EnumMember]
        IncompleteSecureFlightPaxData = 1412,

        /// <summary>exception.1413=Fare Market Version does not exist</summary>
        [EnumMember]
        FareMarketVersionDoesNotExist = 1413,

        /// <summary>exception.1414=Account is terminated and cannot be used</summary>
        [EnumMember]
        PersonAccountTerminated = 1414,

        /// <summary>exception.1415=The requested reporting period is outside the expected range</summary>
        [EnumMember]
        RequestedPeriodOutsideExpectedRange = 1415,

        /// <summary>exception.1416=Fare basis cache update has reached end of column; ensure installation has initialized additional cache columns
        /// Note:  This is informational.  SFPos must be run to update cache columns and setup MF/RB/FT and REX/XREX cache columns.</summary>
        [EnumMember]
        FareBasisCacheTracing = 1416,

        /// <summary>exception.1417=Document detail length too long to fit on document</summary>
        [EnumMember]
        InvalidDocDetailLength = 1417,

        /// <summary>exception.1418=Pax identity override all</summary>
        [EnumMember]
        SecureFlightOverride = 1418,

        /// <summary>Unable to merge and commit booking</summary>
        [EnumMember]
        MergeAndCommitFailed = 1419,

        /// <summary>Customer payment method expiration date is int the past.</summary>
        [EnumMember]
        PastExpirationDate = 1420,

        /// <summary>Customer payment method does not exist.</summary>
        [EnumMember]
        PaymentMethodDoesNotExist = 1421,

        /// <summary>Customer payment method is not an exernal payment method.</summary>
        [EnumMember]
        PaymentMethodIsNotExternal = 1422,

        /// <summary>Customer payment method is not active.</summary>
        [EnumMember]
        PaymentMethodIsNotActive = 1423,

        /// <summary>Customer payment method configurstion setting, account number.</summary>
        [EnumMember]
        PaymentMethodHasNoConfiguredAccountNumber = 1424,

        /// <summary>Customer payment method configurstion setting, expiration date.</summary>
        [EnumMember]
        PaymentMethodHasNoConfiguredExpirationDate = 1425,

        /// <summary>Customer payment method, account nummber is not numeric.</summary>
        [EnumMember]
        AccountNumberMustBeNumeric = 1426,

        /// <summary>Customer payment method, account number failed mod10 check verification.</summary>
        [EnumMember]
        AccountNumberFailedMod10Check = 1427,

        /// <summary>Customer payment method, account number is too short</summary>
        [EnumMember]
        AccountNumberTooShort = 1428,

        /// <summary>Customer payment method, account number is too long.</summary>
        [EnumMember]
        AccountNumberTooLong = 1429,

        /// <summary>Customer payment method, expiration date is in the past</summary>
        [EnumMember]
        InvalidExpirationDatePast = 1430,

        /// <summary>A customer person type is required when adding a on file customer number.</summary>
        [EnumMember]
        CustomerPersonTypeRequiredForCustomerNumber = 1431,

        /// <summary>Jurisdiction state/location changed during tax calc.</summary>
        [EnumMember]
        StateLocationChanged = 1432,

        /// <summary>
        /// 1433 to 1444 have no message text. After 1444 numbering jumps to 1448, so 1445 to 1447
        /// are not defined here.
        /// </summary>
        [EnumMember]
        UpdateCouponFailed = 1433,
        [EnumMember]
        SSIMValidationError = 1434,
        [EnumMember]
        CannotCompareSchedules = 1435,
        [EnumMember]
        PassengerTravelDocumentNumberInvalid = 1436,
        [EnumMember]
        CustomerNumberAndProgramNumberMismatch = 1437,
        [EnumMember]
        DuplicateProgramCodeProgramNumber = 1438,
        [EnumMember]
        TicketingError = 1439,
        [EnumMember]
        InvalidBirthDate = 1440,
        [EnumMember]
        InsufficientSearchCriteria = 1441,
        [EnumMember]
        DuplicateSSRConfigCode = 1442,
        [EnumMember]
        CountryOfResidenceMissing = 1443,
        [EnumMember]
        InvalidTailNumber = 1444,

        /// <summary>RDBVersion conflict exists between source and target schedules thus NRL will not be processed.</summary>
        [EnumMember]
        NRLFailedDueToConfigIncompatibility = 1448,

        /// <summary>A schedule cannot be merged with an inactive, pending, or existing act schedules. </summary>
        [EnumMember]
        CannotMergeWithActiveSchedule = 1449,

        /// <summary>Ther is no active schedule to merge on deactivate</summary>
        [EnumMember]
        NoActiveSchedule = 1450,

        /// <summary>Unable to create inventory leg with invalid op times (local or UTC).</summary>
        [EnumMember]
        InvalidInventoryLegOpTime = 1451,

        /// <summary>
        /// From here the numbers skip: 1452, 1455, 1457 and 1459 are defined, while 1453, 1454,
        /// 1456 and 1458 are not.
        /// </summary>
        [EnumMember]
        NRLNotProcessedSameRecordLocator = 1452,
        /// <summary>
        /// This has no message text; it is defined at 1455.
        /// </summary>
        [EnumMember]
        CannotRollBackChanges = 1455,
        /// <summary>
        /// This is defined at 1457. It pairs by name with ASCMessageNotSent (1461), which is a
        /// separate code.
        /// </summary>
        [EnumMember]
        ASCMessageNotProcessed = 1457,
        /// <summary>
        /// This is defined at 1459 and has no message text.
        /// </summary>
        [EnumMember]
        ETicketOnDemandProcessingFailed = 1459,

        /// <summary>
        /// 1460 and 1461 run consecutively again after the gaps above.
        /// </summary>
        [EnumMember]
        GovernmentSecurityToESCFailedInTranslation = 1460,
        /// <summary>
        /// This is the sending-side counterpart to ASCMessageNotProcessed (1457). The two codes are
        /// distinct.
        /// </summary>
        [EnumMember]
        ASCMessageNotSent = 1461,

        /// <summary>Inventory State can't be changed to Nonstop</summary>
        [EnumMember]
        InventoryLegClassStatusNotUpdated = 1462,

        /// <summary>cannot move passenger journies when one journey has changedinbound segments or airports</summary>
        [EnumMember]
        InvalidSplitJourneyMove = 1463,
        /// <summary>
        /// This is defined at 1464. The next member is 1470, so 1465 to 1469 are not members.
        /// </summary>
        [EnumMember]
        InvalidTravelClass = 1464,

        /// <summary>The flight is not elibile for IATCI messaging</summary>
        [EnumMember]
        FlightNotIATCIEligible = 1470,

        /// <summary>Booking Queue Monitor.Exceeded Download Performance Limit</summary>
        [EnumMember]
        BookingQueueMonitorPerformance = 1471,

        /// <summary>Duplicate Queue Event</summary>
        [EnumMember]
        DuplicateQueueEvent = 1472,
        /// <summary>
        /// 1473 to 1478 have no message text and run consecutively.
        /// </summary>
        [EnumMember]
        InvalidCommissionRate = 1473,
        /// <summary>
        /// This is distinct from AccountType (1001) and InvalidCreditAccount (1306), which are
        /// separate codes.
        /// </summary>
        [EnumMember]
        InvalidAccount = 1474,
        /// <summary>
        /// This is separate from InvalidExpirationType (1140) and InvalidVoucherExpirationControl
        /// (1144).
        /// </summary>
        [EnumMember]
        InvalidVoucherExpirationDate = 1475,
        /// <summary>
        /// This has no message text.
        /// </summary>
        [EnumMember]
        CannotRemoveCommittedPayment = 1476,
        /// <summary>
        /// This has no message text. It is a general-range code, not one of the 3000-range
        /// permission codes.
        /// </summary>
        [EnumMember]
        AgentRestrictedFromSystemAccess = 1477,
        /// <summary>
        /// This is defined at 1478. 1479 is skipped.
        /// </summary>
        [EnumMember]
        AOSFailedToFinalizeOrderItem = 1478,
        /// <summary>
        /// This is defined at 1480. 1481 and 1482 are skipped.
        /// </summary>
        [EnumMember]
        DefaultAgencyParentMasterRoleNotSet = 1480,
        /// <summary>
        /// This is defined at 1483.
        /// </summary>
        [EnumMember]
        InvalidOrganizationGroup = 1483,
        /// <summary>
        /// This is defined at 1484. It is the last general-range value before the jump to 1532.
        /// Between 1532 and 1536 only even numbers are defined.
        /// </summary>
        [EnumMember]
        FlightUnderDCSSeatingControl = 1484,

        /// <summary>SkyPay Configuration Exception</summary>
        [EnumMember]
        SkyPayConfigurationException = 1532,

        /// <summary>Invalid PRBC code</summary>
        [EnumMember]
        InvalidPRBCCode = 1534,

        /// <summary>Invalid Travel Document Request</summary>
        [EnumMember]
        InvalidTravelDocumentRequest = 1536,

        /// <summary>message.AuthorizationHoldsNotAllowed=You are not authorized to hold.  Please complete transaction.</summary>
        [EnumMember]
        AuthorizationHoldsNotAllowed = 3001,

        /// <summary>message.AuthorizationClassOfServiceNotAllowed=You are not authorized to sell this class of service</summary>
        [EnumMember]
        AuthorizationClassOfServiceNotAllowed = 3002,

        /// <summary>message.AuthorizationFareTypeNotAllowed=You are not authorized to sell this fare type.  Please complete transaction.</summary>
        [EnumMember]
        AuthorizationFareTypeNotAllowed = 3003,

        /// <summary>message.AuthorizationPaymentMethodNotAllowed=You are not authorized to use this payment method</summary>
        [EnumMember]
        AuthorizationPaymentMethodNotAllowed = 3004,

        /// <summary>message.AuthorizationPaymentMethodNotRefundable=You are not authorized to refund this payment method</summary>
        [EnumMember]
        AuthorizationPaymentMethodNotRefundable = 3005,

        /// <summary>message.AuthorizationUnderPayNotAllowed=You are not authorized to under pay a booking</summary>
        [EnumMember]
        AuthorizationUnderPayNotAllowed = 3006,

        /// <summary>message.AuthorizationOverPayNotAllowed=You are not authorized to over pay a booking</summary>
        [EnumMember]
        AuthorizationOverPayNotAllowed = 3007,

        /// <summary>message.AuthorizationIgnoreRestrictionsNotAllowed=You are not authorized to ignore inventory and sales restrictions</summary>
        [EnumMember]
        AuthorizationIgnoreRestrictionsNotAllowed = 3008,

        /// <summary>message.AuthorizationPromotionsNotAllowed=You are not authorized to modify or delete promotions.</summary>
        [EnumMember]
        AuthorizationPromotionsNotAllowed = 3009,

        /// <summary>message.AuthorizationFareOverrideNotAllowed=You are not authorized to override fare.</summary>
        [EnumMember]
        AuthorizationFareOverrideNotAllowed = 3010,

        /// <summary>message.AuthorizationQueueNotAllowed=You are not authorized to create / modify queues.</summary>
        [EnumMember]
        AuthorizationQueueNotAllowed = 3011,

        /// <summary>message.AuthorizationQueueCategoryNotAllowed=You are not authorized to create / modify queue categories.</summary>
        [EnumMember]
        AuthorizationQueueCategoryNotAllowed = 3012,

        /// <summary>message.AuthorizationSSRNotAllowed=You are not authorized to modify or delete SSRs.</summary>
        [EnumMember]
        AuthorizationSSRNotAllowed = 3013,

        /// <summary>message.AuthorizationPaxDiscountNotAllowed=You are not authorized to set pax discount %.</summary>
        [EnumMember]
        AuthorizationPaxDiscountNotAllowed = 3014,

        /// <summary>message.AuthorizationManageFLIFONotAllowed=You are not authorized to manage FLIFO records.</summary>
        [EnumMember]
        AuthorizationManageFLIFONotAllowed = 3015,

        /// <summary>message.AuthorizationCancelRestoreInventoryNotAllowed=You are not authorized to cancel / restore inventory.</summary>
        [EnumMember]
        AuthorizationCancelRestoreInventoryNotAllowed = 3016,

        /// <summary>message.AuthorizationExceedMaxPassengers=The maximum number of passangers authorized for booking has been exceeded.</summary>
        [EnumMember]
        AuthorizationExceedMaxPassengers = 3017,

        /// <summary>message.AuthorizationExceedSellDepartureTimeLimit=The sell departure time limit has been exceeded and has no  authorization.</summary>
        [EnumMember]
        AuthorizationExceedSellDepartureTimeLimit = 3018,

        /// <summary>message.AuthorizationExceedMaxDaysOut=The maximum number of days out has been exceeded and has no authorization</summary>
        [EnumMember]
        AuthorizationExceedMaxDaysOut = 3019,

        /// <summary>message.AuthorizationRoleNotAllowed=You are not authorized to view this module.</summary>
        [EnumMember]
        AuthorizationRoleNotAllowed = 3020,

        /// <summary>message.AuthorizationBookingPermissionNotAllowed=You are not authorized to call booking services ({0}).</summary>
        [EnumMember]
        AuthorizationBookingPermissionNotAllowed = 3021,

        /// <summary>message.AuthorizationAPINotAllowed=Passenger API information not allowed in GDS Booking.</summary>
        [EnumMember]
        AuthorizationAPINotAllowed = 3022,

        /// <summary>exception.AuthorizationBookingAccessNotAllowed=You are not authorized to access a booking from  {0}.</summary>
        [EnumMember]
        AuthorizationBookingAccessNotAllowed = 3023,

        /// <summary>exception.AuthorizationGroupAccessNotAllowed=You are not authorized to access group bookings.</summary>
        [EnumMember]
        AuthorizationGroupAccessNotAllowed = 3024,

        /// <summary>exception.AuthorizationSystemTypeNotAllowed=This account is not permissioned to perform this operation</summary>
        [EnumMember]
        AuthorizationSystemTypeNotAllowed = 3025,

        /// <summary>exception.AuthorizationUneditableBooking= Editing/modifiying a restricted booking</summary>
        [EnumMember]
        AuthorizationUneditableBooking = 3026,

        /// <summary>exception.AuthorizationInventorySSRMaintenanceNotAllowed = User is not permissioned to maintain Inventory SSRs</summary>
        [EnumMember]
        AuthorizationInventorySSRMaintenanceNotAllowed = 3027,

        /// <summary>exception.AuthorizationChannelTypeNotAllowed=The booking attempted does not meet channel type authorization requirements.</summary>
        [EnumMember]
        AuthorizationChannelTypeNotAllowed = 3028,

        /// <summary>exception.AuthorizationPassengerNameChangeNotAllowed=Passenger name change is not authorized.</summary>
        [EnumMember]
        AuthorizationPassengerNameChangeNotAllowed = 3029,

        /// <summary>exception.AuthorizationIROPOverSellNotAllowed=IROP OversSell seat assignment is not authorized.</summary>
        [EnumMember]
        AuthorizationIROPOverSellNotAllowed = 3030,

        /// <summary>exception.AuthorizationPrivateFaresNotAllowed=Private fare is not authorized.</summary>
        [EnumMember]
        AuthorizationPrivateFaresNotAllowed = 3031,

        /// <summary>exception.AuthorizationCustomerMergeNotAllowed=Customer merge is not authorized.</summary>
        [EnumMember]
        AuthorizationCustomerMergeNotAllowed = 3032,

        /// <summary>exception.AuthorizationFlightCancelChangeNotAllowed=Flight cancel change is not authorized.</summary>
        [EnumMember]
        AuthorizationFlightCancelChangeNotAllowed = 3033,

        /// <summary>exception.AuthorizationModifyOrganizationNotAllowed=Modification to the organization is not authorized.</summary>
        [EnumMember]
        AuthorizationModifyOrganizationNotAllowed = 3034,

        /// <summary>exception.AuthorizationVoidVoucherNotAllowed=Voiding vouchers is not authorized.</summary>
        [EnumMember]
        AuthorizationVoidVoucherNotAllowed = 3035,

        /// <summary>exception.AuthorizationUnvoidVoucherNotAllowed=Unvoiding vouchers is not authorized.</summary>
        [EnumMember]
        AuthorizationUnvoidVoucherNotAllowed = 3036,

        /// <summary>exception.AuthorizationDomainChangeOnAgentNotAllowed=Assigning agent to different domain is not authorized.</summary>
        [EnumMember]
        AuthorizationDomainChangeOnAgentNotAllowed = 3037,

        /// <summary>exception.AuthorizationCheckinInvalidStatusBooking=Check-In of a flight of a booking with invalid status (cancelled or deleted) is not authorized.</summary>
        [EnumMember]
        AuthorizationCheckinInvalidStatusBooking = 3038,

        /// <summary>exception.AuthorizationStationCategoryNotAllowed=Modification to Station Categories is not  authorized.</summary>
        [EnumMember]
        AuthorizationStationCategoryNotAllowed = 3039,

        /// <summary>exception.AuthorizationDetailedCAPPSReportNotAllowed=Detailed CAPPS Report selection is not authorized.</summary>
        [EnumMember]
        AuthorizationDetailedCAPPSReportNotAllowed = 3040,

        /// <summary>exception.AuthorizationOverBookNotAllowed=Over booking is not authorized.</summary>
        [EnumMember]
        AuthorizationOverBookNotAllowed = 3041,

        /// <summary>exception.AuthorizationMoveOverBookNotAllowed=Move over booking is not authorized.</summary>
        [EnumMember]
        AuthorizationMoveOverBookNotAllowed = 3042,

        /// <summary>exception.AuthorizationExceedsMoveTravelDateOffset=Move travel date offset is not authorized.</summary>
        [EnumMember]
        AuthorizationExceedsMoveTravelDateOffset = 3043,

        /// <summary>exception.AuthorizationVoucherIssuanceNotAllowed=Issuance of a voucher is not authorized.</summary>
        [EnumMember]
        AuthorizationVoucherIssuanceNotAllowed = 3044,

        /// <summary>exception.AuthorizationPasswordAgentNamePolicyChangeNotAllowed=Modification of password policy and agent name policy is not authorized.</summary>
        [EnumMember]
        AuthorizationPasswordAgentNamePolicyChangeNotAllowed = 3045,

        /// <summary>Authorize not allowed to use this pax price type</summary>
        [EnumMember]
        AuthorizationPaxPriceTypeNotAllowed = 3046,

        /// <summary>exception.AuthorizationMoveNotAllowed=move is not authorized.</summary>
        [EnumMember]
        AuthorizationMoveNotAllowed = 3047,

        /// <summary>exception.AuthorizationServiceFeeNotAllowed = Service Fee not authorized.</summary>
        [EnumMember]
        AuthorizationServiceFeeNotAllowed = 3048,

        /// <summary>exception.AuthorizationManageFlightInfoNotAllowed = Manage Flight information not authorized.</summary>
        [EnumMember]
        AuthorizationManageFlightInfoNotAllowed = 3049,

        /// <summary>exception.AuthorizationAgentAccessNotAllowed = The operator is not authorized to modify the agent associated with the booking.</summary>
        [EnumMember]
        AuthorizationAgentAccessNotAllowed = 3050,

        /// <summary>exception.AuthorizeUpgradeNotAllowed = Upgrading to higher cabin level operation not allowed.</summary>
        [EnumMember]
        AuthorizationUpgradeNotAllowed = 3051,

        /// <summary>exception.AuthorizeUpgradeNotAllowedDepartureTime = Upgrading to higher cabin level operation not allowed.</summary>
        [EnumMember]
        AuthorizationUpgradeNotAllowedDepartureTime = 3052,

        /// <summary>exception.AuthorizeOverrideFeeNotAllowed = This operation not allowed.</summary>
        [EnumMember]
        AuthorizationOverrideFeeNotAllowed = 3053,

        /// <summary>exception.AuthorizationDifferentCityMoveNotAllowed = Moving passengers to a different city not allowed.</summary>
        [EnumMember]
        AuthorizationDifferentCityMoveNotAllowed = 3054,

        /// <summary>exception.AuthorizationExceedsIROPDayConstraint = Exceeds IROP move/cancel day constraint .</summary>
        [EnumMember]
        AuthorizationExceedsIROPDayConstraint = 3055,

        /// <summary>exception.AuthorizationWaiveFeeNotAllowed = Waive fee operation not allowed.</summary>
        [EnumMember]
        AuthorizationWaiveFeeNotAllowed = 3056,

        /// <summary>exception.AuthorizationSellAdHocFlightNotAllowed = Selling on ad hoc flights operation not allowed.</summary>
        [EnumMember]
        AuthorizationSellAdHocFlightNotAllowed = 3057,

        /// <summary>exception.AuthorizationPenaltyFeeNotAllowed = Collection of penalty fee operation not allowed.</summary>
        [EnumMember]
        AuthorizationPenaltyFeeNotAllowed = 3058,

        /// <summary>Modifying the STANDBY_PRIORITY_CODE is not allowed.</summary>
        [EnumMember]
        AuthorizationStandbyPriorityCodeChangeNotAllowed = 3059,

        /// <summary>exception.AuthorizationCheckinSelecteePax = Check-In of selectee pax is not authorized.</summary>
        [EnumMember]
        AuthorizationCheckinSelecteePax = 3060,

        /// <summary>Create AdHoc Connection operation not allowed.</summary>
        [EnumMember]
        AuthorizationCreateAdHocConnectionNotAllowed = 3061,

        /// <summary>Invalid Password Supplied for the Specified Queue.</summary>
        [EnumMember]
        InvalidPasswordForQueue = 3062,

        /// <summary>Sector fraring operation not allowed.</summary>
        [EnumMember]
        AuthorizationSectorFaringNotAllowed = 3063,

        /// <summary>Invalid flight leg number</summary>
        [EnumMember]
        InvalidFlightLegNumber = 3064,

        /// <summary>Failure to resolve itinerary variation</summary>
        [EnumMember]
        CannotFindItineraryVariation = 3065,

        /// <summary>Selling/Moving a segment/itinerary to/on a Traffic Restricted/Profile Protected/Flight Closed For Advanced Purchase is not allowed.</summary>
        [EnumMember]
        TrafficRestrictedFlightNotAllowed = 3066,

        /// <summary>Authorizing Advanced Purchase Restriction Batch not allowed.</summary>
        [EnumMember]
        AuthorizationAPRestrictionBatchNotAllowed = 3067,

        /// <summary>Invalid system code</summary>
        [EnumMember]
        InvalidSystemCode = 3068,

        /// <summary>Authorizing flight number manifest retrieval not allowed</summary>
        [EnumMember]
        AuthorizationFlightNumberManifestRetrievalNotAllowed = 3069,

        /// <summary>Authorization Exceed Seat Assignment Deadline Time Limit </summary>
        [EnumMember]
        AuthorizationExceedSeatAssignmentTimeLimit = 3070,

        /// <summary>Modify BookingHistory is not allowed for "Booked without payment, ticket automatically processed as TAF FOP"</summary>
        [EnumMember]
        ModifyTAFopBookingNotAllowed = 3071,

        /// <summary>if flight is not active or is not an AHIFO, this error will be returned from Book_SetSeats()</summary>
        [EnumMember]
        InvalidFlight = 3072,

        /// <summary>Authorizing move over booking SSR not allowed</summary>
        [EnumMember]
        AuthorizationMoveOverBookSSRNotAllowed = 3073,

        /// <summary>Back end payment system cound not process the payment code</summary>
        [EnumMember]
        InvalidPaymentCode = 3074,

        /// <summary>Message.Authorization.InvalidTicketAccountingCode=Back end finance system rejected the ticket accounting code</summary>
        [EnumMember]
        InvalidTicketAccountingCode = 3075,

        /// <summary>Message.Authorization.IntelligentSeatingNotEnabled=Intelligent seating program is not enabled</summary>
        [EnumMember]
        IntelligentSeatingNotEnabled = 3076,

        /// <summary>Message.Authorization.MarketingConfigurationChangeNotAllwoed=You are not authorized to change between current configurations</summary>
        [EnumMember]
        MarketingConfigurationChangeNotAllowed = 3077,

        /// <summary>Message.Authorization.InvalidFlyAheadMove=[Move Fly Ahead Not Allowed] The flight that you are attempting to move passengers to has a pax container status that does not allow moves</summary>
        [EnumMember]
        InvalidFlyAheadMove = 3078,

        /// <summary>Fare TYpe for Travel Agent validation error.</summary>
        [EnumMember]
        InvalidFareType = 3079,

        /// <summary>Authorization.ChannelOverrideNotAllowed=You are not authorized to suspend channel type authorization restrictions</summary>
        [EnumMember]
        AuthorizationChannelOverrideNotAllowed = 3080,

        /// <summary>Authorization.CheckLowFarePriceFailed=You are not authorized to sell with the current pricing check configuration</summary>
        [EnumMember]
        CheckLowFarePriceFailed = 3081,

        /// <summary>exception.AuthorizationAPISCheckInNotAllowed=Check-In E-Passport is not authorized.</summary>
        [EnumMember]
        AuthorizationAPISCheckInNotAllowed = 3082,

        /// <summary>exception.AuthorizationAPPSCheckInNotAllowed=Check-In APPS is not authorized.</summary>
        [EnumMember]
        AuthorizationAPPSCheckInNotAllowed = 3083,

        /// <summary>exception.AuthorizationMinimumAdvancedPurchaseDaysNotAllowed=Minimum Days Advanced Purchase Restriction not authorized.</summary>
        [EnumMember]
        InvalidMinimumAdvancedPurchaseDays = 3084,

        /// <summary>exception.AuthorizationDayOfWeek (HHMMAM-HHMMAM)=The JourneyMarket departure time is not on an allowed calendar day: or exception.AuthorizationDayOfWeek (Calendar Day)=The JourneyMarket flight leg 1 UTC departure time is not during the allowed time of day (HHMMAM-HHMMAM).  Note: These restrictions are imposed by inactivating leg status and service availability blocks for the returned options.</summary>
        [EnumMember]
        InvalidTimeOfDay = 3085,

        /// <summary>exception.AuthorizationDayOfWeek =The JourneyMarket flight leg 1 UTC departure time is not in the correct range.  Note: These restrictions are imposed by inactivating leg status and service availability blocks for the returned options.</summary>
        [EnumMember]
        InvalidDayOfWeek = 3086,

        /// <summary>message.IAPPOverride=The flight was closed due to IAPP inhibited passenger; a check-in processing override is required to close the flight; review and close flight manually.</summary>
        [EnumMember]
        IAPPOverride = 3087,

        /// <summary>exception.GovernmentSecurityAuthorizationFailed=You are not authorized to process pax {0} government travel document data.</summary>
        [EnumMember]
        GovernmentSecurityAuthorizationFailed = 3088,

        /// <summary>exception.IAPPInhibited=IAPP Inhibited.</summary>
        [EnumMember]
        IAPPInhibited = 3089,

        /// <summary>exception.IAPPNotVerified=IAPP Validaton Required.</summary>
        [EnumMember]
        IAPPNotVerified = 3090,

        /// <summary>exception.AuthorizationIAPPCheckInNotAllowed=Check-In IAPP and E-Passport is not authorized.</summary>
        [EnumMember]
        AuthorizationIAPPCheckInNotAllowed = 3091,

        /// <summary>The booking contains attribute shopping which was not enabled in the authenticated application.</summary>
        [EnumMember]
        AttributeShoppingNotEnabled = 3092,

        /// <summary>Message.NewPersonFOPNotAllowed=You are not authorized to sell a new account via a form of payment.</summary>
        [EnumMember]
        NewPersonFOPNotAllowed = 3093,

        /// <summary>Exceed the maximum availablity date.</summary>
        [EnumMember]
        AuthorizationExceedAvailabilityMaxDate = 3094,

        /// <summary>Generic security override validation required error message</summary>
        [EnumMember]
        SecurityOverride = 3095,

        /// <summary>The passenger is prevented from travelling.</summary>
        [EnumMember]
        PassengerInhibited = 3096,

        /// <summary>Message.Authorization.BagUpdateNotAllowed=You are not authorized to update the Baggage Tag Dest field</summary>
        [EnumMember]
        AuthorizationBagUpdateNotAllowed = 3100,

        /// <summary>Payment System General Exception.Payment.General.Error</summary>
        [EnumMember]
        PaymentSystemGeneral = 4000,

        /// <summary>Payment System Sypark Validation. </summary>
        [EnumMember]
        PaymentSystemGeneralValidation = 4001,

        /// <summary>Payment System Sypark Authorization. </summary>
        [EnumMember]
        PaymentSystemGeneralAuthorization = 4002,
 
        /// <summary>Payment System Sypark GET Status. </summary>
        [EnumMember]
        PaymentSystemGeneralGetStatus = 4003,

        /// <summary>Payment System Sypark GET Settlement Status. </summary>
        [EnumMember]
        PaymentSystemGeneralGetSettlementStatus = 4004,

        /// <summary>Payment System Sypark Reverse. </summary>
        [EnumMember]
        PaymentSystemGeneralReverse = 4005,

        /// <summary>Payment System Sypark Authorize Manually. </summary>
        [EnumMember]
        PaymentSystemGeneralAuthorizeManually = 4006,

        /// <summary>Payment System Sypark Decline Manually. </summary>
        [EnumMember]
        PaymentSystemGeneralDeclineManually = 4007,

        /// <summary>Payment System Sypark Update Retention Date. </summary>
        [EnumMember]
        PaymentSystemGeneralUpdateRetentionDate = 4008,

        /// <summary>Payment System Sypark GET ServerDate Time. </summary>
        [EnumMember]
        PaymentSystemGeneralGetServerDateTime = 4009,

        /// <summary>Message.Payment.Manual.AuthFailed=Authorization of payment manually failed. Please check setting.</summary>
        [EnumMember]
        PaymentSystemManualAuthFailed = 4010,

        /// <summary>Message.Payment.Manual.Decline.Failed=Decline of payment manually failed. Please check setting.</summary>
        [EnumMember]
        PaymentSystemManualDeclineFailed = 4011,

        /// <summary>Payment DCCResponse is required.</summary>
        [EnumMember]
        DccResponseRequired = 4012
    }
}
