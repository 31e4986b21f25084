// Stands in for the reservation system's answer shapes: bookings, journeys, availability, seat maps and boarding passes built from the State.
using System.Text.Json.Nodes;

namespace AirlineServer;

public static class Shapes
{
    static string D(DateTime t) => t.ToString("yyyy-MM-ddTHH:mm:ss");

    public static object Designator(Flight f) => new { origin = f.Origin, destination = f.Destination, departure = D(f.Departure), arrival = D(f.Arrival) };
    public static object Identifier(Flight f) => new { identifier = f.Number, carrierCode = f.Carrier, opSuffix = "" };
    /// <summary>A segment's flight reference (its date, flight designator and stations), which the segment, its leg and each fee on it carry.</summary>
    static string Reference(Flight f) => $"{f.Departure:yyyyMMdd} {f.Carrier}{f.Number} {f.Origin}{f.Destination}";

    /// <summary>
    /// Every leg is reported as the same aircraft type with 180 seats and none sold. A reservation
    /// system reports the aircraft actually assigned to the leg and its real sales counts.
    /// </summary>
    public static object Leg(State st, Flight f) => new
    {
        legKey = f.LegKey,
        designator = Designator(f),
        legInfo = new
        {
            departureTimeUtc = D(st.ToUtc(f.Origin, f.Departure)), arrivalTimeUtc = D(st.ToUtc(f.Destination, f.Arrival)),
            departureTerminal = st.Station(f.Origin)?.S("terminal"), arrivalTerminal = st.Station(f.Destination)?.S("terminal"),
            equipmentType = "320", equipmentTypeSuffix = "", capacity = 180, lid = 180, sold = 0, status = 0, onTime = "", eTicket = true, irop = false, codeShareIndicator = 0
        },
        operationsInfo = FlightOps(st, f),
        nests = new object[0], ssrs = new object[0], seatmapReference = f.LegKey, flightReference = Reference(f)
    };

    /// <summary>Status from the clock against the schedule; a flight whose number and day hash to a multiple of 4 runs 25 minutes late.</summary>
    public static object FlightOps(State st, Flight f)
    {
        int delay = State.Hash(f.Number + f.Departure.ToString("yyyyMMdd")) % 4 == 0 ? 25 : 0;
        var nowAtOrigin = DateTime.UtcNow + (f.Departure - st.ToUtc(f.Origin, f.Departure));
        var nowAtDest = DateTime.UtcNow + (f.Arrival - st.ToUtc(f.Destination, f.Arrival));
        var etd = f.Departure.AddMinutes(delay); var eta = f.Arrival.AddMinutes(delay);
        string status = nowAtDest >= eta ? "Arrived" : nowAtOrigin >= etd ? "Departed" : delay > 0 ? "Delayed" : "OnTime";
        // The departure gate comes from the sum of the flight number's characters, and the tail
        // number is built from the flight number, so both stay fixed for a given flight. An
        // operations feed reports the gate and aircraft actually assigned.
        return new
        {
            status, departureStatus = nowAtOrigin >= etd ? "Departed" : delay > 0 ? "Delayed" : "Default", arrivalStatus = nowAtDest >= eta ? "Arrived" : "Default",
            departureGate = new { estimatedGate = "" + (1 + f.Number.Sum(c => c) % 30), actualGate = "" },
            arrivalGate = new { estimatedGate = "", actualGate = "" }, standardArrivalTime = D(f.Arrival), estimatedArrivalTime = D(eta), arrivalNote = "", departureNote = "",
            departureTimes = new { scheduled = D(f.Departure), estimated = D(etd) }, arrivalTimes = new { scheduled = D(f.Arrival), estimated = D(eta) },
            actualOffBlockTime = nowAtOrigin >= etd ? D(etd) : null, actualOnBlockTime = nowAtDest >= eta ? D(eta) : null, delayMinutes = delay, tailNumber = "VT-M" + f.Number
        };
    }

    /// <summary>A charge, its type numbered as the app's ChargeType: the fare itself has no code (0 FarePrice), taxes (5 Tax) and fees (6 ServiceCharge) carry theirs.</summary>
    public static object ServiceCharge(int type, string code, decimal amount, string currency, string detail = null)
        => new { amount, code, detail, type, collectType = 0, currencyCode = currency, foreignCurrencyCode = currency, foreignAmount = amount, ticketCode = code };

    /// <summary>The fare of one journey for one passenger type, with its tax and a listed promotion's discount (7 PromotionDiscount), in the booking's currency.</summary>
    public static object PassengerFare(State st, Flight f, string pc, string paxType, string currency, string promotionCode = null)
    {
        var fare = st.Convert(st.FareAmount(f, pc, paxType), currency);
        var tax = paxType == "INFT" ? 0 : st.Convert(st.Tax(st.FareAmount(f, pc, paxType), f), currency);
        var discount = Discount(st, fare, promotionCode, currency);
        return new
        {
            passengerType = paxType, discountCode = "", fareDiscountCode = "", currencyCode = currency, fareAmount = fare, discountedFare = fare - discount,
            serviceCharges = new[] { ServiceCharge(0, null, fare, currency), ServiceCharge(5, "YQ", tax, currency, "Taxes and fees") }.Concat(discount > 0 ? new[] { ServiceCharge(7, promotionCode.Trim().ToUpperInvariant(), discount, currency) } : new object[0]).ToArray()
        };
    }

    /// <summary>A listed promotion's discount on a fare, in the currency's own decimals; 0 for no or an unknown code.</summary>
    public static decimal Discount(State st, decimal fare, string promotionCode, string currency)
    {
        var promo = st.Data["promotions"]?.AsArray().FirstOrDefault(x => string.Equals(x.S("code"), promotionCode?.Trim(), StringComparison.OrdinalIgnoreCase));
        var c = st.Data["currencies"].AsArray().FirstOrDefault(x => x.S("code") == currency);
        return promo == null ? 0 : Math.Round(fare * (decimal)(double)promo["percent"] / 100, c == null ? 2 : (int)c["decimals"]);
    }

    public static string FareKey(Flight f, string pc) => f.Key + "!" + pc;
    public static (Flight f, string pc) ParseFareKey(string key)
    {
        var i = key?.LastIndexOf('!') ?? -1;
        return i < 0 ? (Flight.FromKey(key), null) : (Flight.FromKey(key[..i]), key[(i + 1)..]);
    }

    public static object Fare(State st, Flight f, string pc, IEnumerable<string> paxTypes, string currency, string promotionCode = null) => new
    {
        isGoverning = true, downgradeAvailable = false, carrierCode = f.Carrier, fareKey = FareKey(f, pc), classOfService = pc[..1], classType = "", fareApplicationType = 0,
        fareClassOfService = pc[..1], fareBasisCode = pc + "SAVE", fareSequence = 1, inboundOutBound = "", fareStatus = 0, isAllotmentMarketFare = false,
        originalClassOfService = pc[..1], ruleNumber = "", productClass = pc, ruleTariff = "", travelClassCode = pc == "BU" ? "J" : "Y",
        passengerFares = paxTypes.Distinct().Select(t => PassengerFare(st, f, pc, t, currency, promotionCode)).ToArray()
    };

    public static JsonObject Booking(State st, Booking b)
    {
        var cur = b.Currency;
        var paxTypes = b.Passengers.Select(p => p.Type).DefaultIfEmpty("ADT").ToList();
        var journeys = new JsonArray();
        foreach (var j in b.Journeys)
        {
            var f = j.Flight;
            var paxSeg = new JsonObject();
            foreach (var p in b.Passengers)
            {
                var k = p.Key + "|" + f.SegmentKey;
                var seat = b.Seats.TryGetValue(k, out var s) ? s : null;
                var checkedIn = b.CheckedIn.Contains(k);
                paxSeg[p.Key] = J.Node(new
                {
                    passengerKey = p.Key, liftStatus = checkedIn ? 1 : 0, boardingSequence = checkedIn ? (b.Passengers.IndexOf(p) + 1).ToString() : "",
                    hasInfant = p.Infant != null, verifiedTravelDocs = "", timeChanged = false,
                    seats = seat == null ? new object[0] : new object[] { new { compartmentDesignator = "Y", penalty = 0, unitDesignator = seat, unitKey = f.LegKey + "~" + seat, passengerKey = p.Key, arrivalStation = f.Destination, departureStation = f.Origin, seatInformation = new { deck = 1, seatSet = 1, propertyList = new { } } } },
                    ssrs = b.Ssrs.Where(x => x.PaxKey == p.Key && x.SegmentKey == f.SegmentKey).Select(x => new { ssrKey = x.Key, ssrCode = x.Code, passengerKey = p.Key, count = 1, ssrNumber = 0, note = "", isConfirmed = true, isConfirmingUnheld = false, ssrDetail = st.Ssr(x.Code)?.S("name"), feeCode = x.Code, market = new { identifier = Identifier(f), origin = f.Origin, destination = f.Destination, departureDate = D(f.Departure) } }).ToArray(),
                    boardingPassDetail = checkedIn ? new { gateInformation = "", priorityNumber = "", sequenceNumber = (b.Passengers.IndexOf(p) + 1).ToString(), boardingZone = seat == null ? "" : (int.Parse(new string(seat.Where(char.IsDigit).ToArray())) <= 10 ? "1" : "2") } : null,
                    bags = new object[0], tickets = new object[0], scores = new object[0]
                });
            }
            var segment = new JsonObject
            {
                ["isStandby"] = false, ["isConfirming"] = false, ["isBlocked"] = false, ["isHosted"] = true, ["isChangeOfGauge"] = false, ["isSeatmapViewable"] = true,
                ["designator"] = J.Node(Designator(f)), ["segmentKey"] = f.SegmentKey, ["identifier"] = J.Node(Identifier(f)),
                ["fares"] = new JsonArray(J.Node(Fare(st, f, j.ProductClass, paxTypes, cur))),
                ["passengerSegment"] = paxSeg, ["channelType"] = 2, ["cabinOfService"] = j.ProductClass == "BU" ? "C" : "Y", ["externalIdentifier"] = null,
                ["priorityCode"] = "", ["changeReasonCode"] = 0, ["segmentType"] = 0, ["salesDate"] = D(b.Created), ["international"] = st.International(f.Origin, f.Destination),
                ["flightReference"] = Reference(f),
                ["legs"] = new JsonArray(J.Node(Leg(st, f)))
            };
            journeys.Add(new JsonObject
            {
                ["flightType"] = 1, ["stops"] = 0, ["designator"] = J.Node(Designator(f)), ["journeyKey"] = f.Key, ["notForGeneralUser"] = false,
                ["move"] = J.Node(new { maxMoveBackDays = 0, maxMoveOutDays = 0 }), ["segments"] = new JsonArray(segment)
            });
        }

        var passengers = new JsonObject();
        foreach (var p in b.Passengers)
        {
            passengers[p.Key] = J.Node(new
            {
                passengerKey = p.Key, passengerAlternateKey = p.Key, customerNumber = "", passengerTypeCode = p.Type, discountCode = "", typeInfo = new { paxType = p.Type, dateOfBirth = p.Dob?.ToString("yyyy-MM-ddT00:00:00") },
                name = new { first = p.First, last = p.Last, middle = p.Middle, title = p.Title, suffix = "" },
                info = new { nationality = p.Nationality, residentCountry = p.Residence, gender = GenderCode(p.Gender), dateOfBirth = p.Dob?.ToString("yyyy-MM-ddT00:00:00"), familyNumber = 0 },
                fees = b.Ssrs.Where(x => x.PaxKey == p.Key).Select(x => new { feeKey = x.Key, code = x.Code, ssrCode = x.Code, flightReference = Reference(Flight.FromKey(x.SegmentKey)), isConfirmed = true, type = "SsrFee", serviceCharges = new[] { ServiceCharge(6, x.Code, st.Convert(x.Amount, cur), cur) } }).ToArray(),
                travelDocuments = p.Documents, addresses = p.Addresses, bags = new object[0], emdCoupons = new object[0], program = (object)null,
                infant = p.Infant
            });
        }

        var (total, fareTotal, taxTotal, seatTotal, ssrTotal, infantTotal) = Totals(st, b);
        var paid = b.Payments.Where(x => x.Status is "Approved" or "Received" || x.Method is "VO" or "CF" && x.Status == "Pending").Sum(x => x.Amount);
        var authorized = b.Payments.Where(x => x.Status is "Approved" or "Pending").Sum(x => x.Amount);
        var paxBreakdown = new JsonObject();
        foreach (var p in b.Passengers)
        {
            var pf = b.Journeys.Sum(j => st.Convert(st.FareAmount(j.Flight, j.ProductClass, p.Type), cur));
            var pt = b.Journeys.Sum(j => st.Convert(st.Tax(st.FareAmount(j.Flight, j.ProductClass, p.Type), j.Flight), cur));
            paxBreakdown[p.Key] = J.Node(new { passengerKey = p.Key, services = new { total = pf, taxes = pt, adjustments = 0 } });
        }
        var recordLocator = b.RecordLocator;
        return new JsonObject
        {
            ["bookingKey"] = b.Key, ["recordLocator"] = recordLocator, ["currencyCode"] = cur, ["systemCode"] = "", ["groupName"] = "",
            ["locators"] = J.Node(new { numericRecordLocator = "", parentRecordLocator = "", recordLocators = new object[0] }),
            ["info"] = J.Node(new
            {
                status = b.Status switch { "Hold" => 1, "Confirmed" => 2, "Closed" => 3, _ => 0 }, paidStatus = paid >= total && total > 0 ? 1 : 0, priceStatus = 2, profileStatus = 0,
                bookedDate = D(b.Created), createdDate = D(b.Created), expirationDate = (string)null, modifiedDate = D(DateTime.UtcNow), owningCarrierCode = st.Carrier, channelType = 2, changeAllowed = true
            }),
            // Where the booking was sold: created (who made it) and source (the channel), which the app reads.
            ["sales"] = J.Node(new { created = new { agentCode = b.Owner ?? "WWW", domainCode = "WWW", organizationCode = st.Carrier }, source = new { agentCode = b.Owner ?? "WWW", domainCode = "WWW", organizationCode = st.Carrier } }),
            ["typeOfSale"] = J.Node(new { promotionCode = b.PromoCode, fareTypes = new[] { "R" } }),
            ["hold"] = null,
            ["breakdown"] = J.Node(new
            {
                balanceDue = total - paid, pointsBalanceDue = 0, authorizedBalanceDue = total - authorized, totalAmount = total, totalPoints = 0, totalToCollect = total - paid, totalCharged = total,
                passengerTotals = new
                {
                    services = new { total = ssrTotal + seatTotal + infantTotal, taxes = 0, adjustments = 0 },
                    specialServices = new { total = ssrTotal, taxes = 0, adjustments = 0 },
                    seats = new { total = seatTotal, taxes = 0, adjustments = 0 },
                    infant = new { total = infantTotal, taxes = 0, adjustments = 0 }
                },
                passengers = paxBreakdown,
                journeyTotals = new { totalAmount = fareTotal, totalTax = taxTotal, totalPoints = 0, totalDiscount = 0 },
                journeys = b.Journeys.ToDictionary(j => j.Flight.Key, j => new { journeyKey = j.Flight.Key, totalAmount = b.Passengers.Sum(p => st.Convert(st.FareAmount(j.Flight, j.ProductClass, p.Type), cur)), totalTax = b.Passengers.Sum(p => st.Convert(st.Tax(st.FareAmount(j.Flight, j.ProductClass, p.Type), j.Flight), cur)) })
            }),
            ["receivedBy"] = J.Node(new { receivedBy = b.Owner ?? "", receivedReference = "" }),
            ["contacts"] = new JsonObject(b.Contacts.Select(kv => KeyValuePair.Create(kv.Key, (JsonNode)kv.Value.DeepClone()))),
            ["passengers"] = passengers,
            ["journeys"] = journeys,
            ["comments"] = new JsonArray(b.Comments.Select(c => (JsonNode)c.DeepClone()).ToArray()),
            ["queues"] = new JsonArray(), ["history"] = new JsonArray(),
            ["payments"] = new JsonArray(b.Payments.Select(Payment).ToArray()),
            ["addOns"] = new JsonObject(b.AddOns.Select(kv => KeyValuePair.Create(kv.Key, (JsonNode)kv.Value.DeepClone())))
        };
    }

    /// <summary>A payment on a booking; the gateway's redirect and method ride in its fields, as the payment page reads them.</summary>
    public static JsonNode Payment(Payment x) => J.Node(new
    {
        paymentKey = x.Key, key = x.Key, code = x.Method, createdDate = D(x.Created), approvalDate = x.Status is "Approved" or "Received" ? D(x.Created) : null, status = x.Status, authorizationStatus = x.Status,
        details = new { accountNumber = Mask(x.Fields.S("ACCTNO") ?? x.Fields.S("AccountNumber")), fields = new Dictionary<string, string> { ["MISATRO$REDIRECTURL"] = x.RedirectUrl, ["MISATRO$HTTPMETHOD"] = "GET", ["MISATRO$ACTIONTYPE"] = x.Method, ["TRANSACTIONID"] = x.Key } },
        amounts = new { amount = x.Amount, currencyCode = x.Currency, collected = x.Status is "Approved" or "Received" ? x.Amount : 0, collectedCurrencyCode = x.Currency, quoted = x.Amount, quotedCurrencyCode = x.Currency },
        authorizationCode = x.Status is "Approved" or "Received" ? "A" + x.Key[..4] : "", type = 0, transferred = false, channelType = 2, isDeposit = false, deposit = false
    });

    static string Mask(string a) => a != null && a.Length > 4 ? "XXXX" + a[^4..] : "";
    public static int GenderCode(string g) => g?.Trim().ToUpperInvariant() switch { "1" or "M" or "MALE" => 1, "2" or "F" or "FEMALE" => 2, _ => 0 };

    public static (decimal total, decimal fare, decimal tax, decimal seats, decimal ssrs, decimal infants) Totals(State st, Booking b)
    {
        var cur = b.Currency;
        decimal fare = 0, tax = 0;
        foreach (var j in b.Journeys)
            foreach (var p in b.Passengers)
            {
                var amount = st.FareAmount(j.Flight, j.ProductClass, p.Type);
                fare += st.Convert(amount, cur) - Discount(st, st.Convert(amount, cur), b.PromoCode, cur); tax += st.Convert(st.Tax(amount, j.Flight), cur);
            }
        decimal seats = b.Seats.Where(kv => !b.FreeSeats.Contains(kv.Key)).Sum(kv => { var d = kv.Value; int row = int.Parse(new string(d.Where(char.IsDigit).ToArray())); return st.Convert(st.SeatPrice(row, d.Last()), cur); });
        decimal ssrs = b.Ssrs.Sum(x => st.Convert(x.Amount, cur));
        var infantFee = (decimal)(double)st.Data["fees"].AsArray().First(f => f.S("code") == "INFT")["amount"];
        decimal infants = b.Passengers.Count(p => p.Infant != null) * b.Journeys.Count * st.Convert(infantFee, cur);
        decimal addOns = b.AddOns.Values.Sum(a => decimal.TryParse(a.S("amount"), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var v) ? v : 0);
        return (fare + tax + seats + ssrs + infants + addOns, fare, tax, seats, ssrs, infants);
    }

    /// <summary>One leg's seat map: 30 rows of A-F, the seats other bookings hold are taken; a seat's group is its price tier, whose fee is the price the sale charges.</summary>
    public static object SeatMap(State st, Flight f, Booking b)
    {
        var units = new JsonObject();
        var cur = b?.Currency ?? "INR";
        // Every leg gets the same grid of 30 rows by six columns, whatever the flight. Exit rows
        // are fixed at 12 and 13, and rows 1 and 2 form the C compartment. A reservation system
        // returns the seat layout of the aircraft flying the leg.
        var tiers = Enumerable.Range(1, 30).SelectMany(r => State.Columns.Select(c => st.SeatPrice(r, c))).Distinct().ToList();
        for (int row = 1; row <= 30; row++)
            foreach (var col in State.Columns)
            {
                var des = row + col.ToString();
                bool taken = st.SeatTaken(f.SegmentKey, des, b);
                bool mine = b != null && b.Seats.Any(kv => kv.Key.EndsWith("|" + f.SegmentKey) && kv.Value == des);
                units[f.LegKey + "~" + des] = J.Node(new
                {
                    unitKey = f.LegKey + "~" + des, unitDesignator = des, assignable = !taken, availability = taken ? 2 : mine ? 5 : 1, allowedPssTypes = new[] { "ADT", "CHD" },
                    compartmentDesignator = row <= 2 ? "C" : "Y", type = 1, x = State.Columns.IndexOf(col) * 10, y = row * 10, width = 10, height = 10, zone = row <= 10 ? 1 : 2,
                    group = tiers.IndexOf(st.SeatPrice(row, col)) + 1, price = st.Convert(st.SeatPrice(row, col), cur), travelClassCode = row <= 2 ? "J" : "Y",
                    properties = new[] { new { code = col is 'A' or 'F' ? "WINDOW" : col is 'C' or 'D' ? "AISLE" : "CENTER", value = "True" } }.Concat(row is 12 or 13 ? new[] { new { code = "EXITROW", value = "True" } } : new object[0].Select(_ => new { code = "", value = "" })).ToArray()
                });
            }
        return new
        {
            seatMap = new
            {
                name = "A320", arrivalStation = f.Destination, departureStation = f.Origin, marketingCode = f.Carrier + f.Number, equipmentType = "320", equipmentTypeSuffix = "",
                availableUnits = units.Count(u => (bool)u.Value["assignable"]), seatmapReference = f.LegKey,
                decks = new Dictionary<string, object> { ["1"] = new { number = 1, compartments = new Dictionary<string, object> { ["Y"] = new { availableUnits = units.Count, designator = "Y", length = 300, width = 60, sequence = 1, orientation = 0, units = units.Select(u => u.Value).ToArray() } } } }
            },
            ssrLookup = new { },
            fees = b == null ? new object() : b.Passengers.ToDictionary(p => p.Key, p => new { passengerKey = p.Key, groups = tiers.Select((price, i) => i + 1).ToDictionary(g => g.ToString(), g => new { group = g, fees = new[] { new { code = "SEAT", totalCharges = st.Convert(tiers[g - 1], cur), serviceCharges = new[] { ServiceCharge(6, "SEAT", st.Convert(tiers[g - 1], cur), cur) } } } }) })
        };
    }

    /// <summary>The boarding pass bar code's text (the usual fields: name, record locator, route, flight, day, seat, sequence).</summary>
    public static string BarText(Booking b, BookedJourney j, Pax p)
    {
        var f = j.Flight;
        var seat = b.Seats.TryGetValue(p.Key + "|" + f.SegmentKey, out var s) ? s : "";
        var seq = b.Passengers.IndexOf(p) + 1;
        return $"M1{(p.Last + "/" + p.First).ToUpperInvariant(),-20}E{b.RecordLocator,-7}{f.Origin}{f.Destination}{f.Carrier} {f.Number.PadLeft(4, '0')} {f.Departure.DayOfYear:000}Y{seat.PadLeft(4, '0')}{seq:00000} 100";
    }

    /// <summary>Bar code data as the reservation system sends it: URL-safe base64 without its '=' padding, then the count of '=' dropped.</summary>
    static string BarData(string text)
    {
        var b64 = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(text));
        var body = b64.TrimEnd('=');
        return body.Replace('+', '-').Replace('/', '_') + (b64.Length - body.Length);
    }

    /// <summary>One passenger's boarding pass on one journey, in the BoardingPass model's shape; the bar code carries the usual boarding pass fields.</summary>
    public static object BoardingPass(State st, Booking b, BookedJourney j, Pax p)
    {
        var f = j.Flight;
        var seat = b.Seats.TryGetValue(p.Key + "|" + f.SegmentKey, out var s) ? s : "";
        int row = seat.Length > 0 ? int.Parse(new string(seat.Where(char.IsDigit).ToArray())) : 0;
        var seq = b.Passengers.IndexOf(p) + 1;
        var bar = BarText(b, j, p);
        var name = new { first = p.First, last = p.Last, title = p.Title, middle = p.Middle };
        var fare = st.Convert(st.FareAmount(f, j.ProductClass, p.Type), b.Currency); var tax = st.Convert(st.Tax(st.FareAmount(f, j.ProductClass, p.Type), f), b.Currency);
        return new
        {
            userName = b.Owner ?? "", iataCode = f.Origin, fareBasisCode = j.ProductClass + "SAVE", fareClass = j.ProductClass[..1], baseFare = fare, totalFare = fare + tax, totalCost = fare + tax, discountedFare = fare, totalTax = tax, receiptNumber = b.RecordLocator,
            serviceCharges = new object[0],
            passenger = new { type = p.Type, name, isoName = name, customerNumber = "", dateOfBirth = p.Dob?.ToString("yyyy-MM-ddT00:00:00"), gender = GenderCode(p.Gender), infant = p.Infant == null ? null : new { name = p.Infant["name"], isoName = p.Infant["name"], dateOfBirth = p.Infant["dateOfBirth"], gender = p.Infant["gender"] }, documents = p.Documents, barCode = new { data = BarData(bar), hmac = "", barcodeFormat = "AZTEC" } },
            segments = new[] { new
            {
                designator = new { origin = f.Origin, destination = f.Destination, originStationName = st.Station(f.Origin)?.S("shortName"), destinationStationName = st.Station(f.Destination)?.S("shortName"), departure = f.Departure.ToString("s"), arrival = f.Arrival.ToString("s") },
                departureGate = "" + (1 + f.Number.Sum(c => c) % 30), boardingTime = f.Departure.AddMinutes(-45).ToString("s"), international = st.International(f.Origin, f.Destination),
                ticketNumber = b.RecordLocator + seq, cabinOfService = j.ProductClass == "BU" ? "C" : "Y", classOfService = j.ProductClass[..1], productClassName = st.ProductClass(j.ProductClass).S("name"), hasInfant = p.Infant != null,
                identifier = Identifier(f),
                legs = new[] { new { seat = new { column = seat.Length > 0 ? seat[^1..] : "", row, designator = seat }, boarding = new { boardingSequence = seq, boardingZone = row > 0 && row <= 10 ? 1 : 2 }, designator = Designator(f), liftStatus = "CheckedIn", identifier = new { carrierCode = f.Carrier, identifier = f.Number, opSuffix = "" }, ssrs = b.Ssrs.Where(x => x.PaxKey == p.Key && x.SegmentKey == f.SegmentKey).Select(x => new { ssrCode = x.Code }).ToArray() } }
            } }
        };
    }
}
