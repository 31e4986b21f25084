// Stands in for the airline's servers (reservation system REST and GraphQL, the airline web API, the payment gateway) on 127.0.0.1: start with --urls http://127.0.0.1:5080
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using AirlineServer;

var builder = WebApplication.CreateBuilder(args);
if (string.IsNullOrEmpty(builder.Configuration["urls"])) builder.WebHost.UseUrls("http://127.0.0.1:5080");
builder.Logging.SetMinimumLevel(LogLevel.Warning);
var app = builder.Build();
var st = new State(Path.Combine(AppContext.BaseDirectory, "data.json"));

// Paths such as "api//custom/x" or "api/v1/booking//comment" come from the app's URL joins: one slash is meant.
app.Use(async (ctx, next) =>
{
    var p = ctx.Request.Path.Value ?? "/";
    if (p.Contains("//")) ctx.Request.Path = Regex.Replace(p, "/{2,}", "/");
    // The app sends PATCH as POST with the method in X-HTTP-Method-Override.
    if (ctx.Request.Headers.TryGetValue("X-HTTP-Method-Override", out var m) && !string.IsNullOrEmpty(m)) ctx.Request.Method = m.ToString().ToUpperInvariant();
    await next();
});
// A token the server did not issue, or one idle for longer than its timeout, is refused on the reservation system's paths.
app.Use(async (ctx, next) =>
{
    var path = ctx.Request.Path.Value ?? "";
    // Only requests that carry an Authorization header are checked here. A call with no header
    // goes on to its handler, which answers by whether it finds a session, so this stub does not
    // refuse token-less calls up front.
    if (path.StartsWith("/api/nsk/", StringComparison.OrdinalIgnoreCase) && !path.EndsWith("/token", StringComparison.OrdinalIgnoreCase)
        && !string.IsNullOrEmpty(ctx.Request.Headers.Authorization) && st.SessionOf(ctx.Request) == null)
    {
        await Err(401, "nsk:Token:Expired", "The session token is not valid or has expired.").ExecuteAsync(ctx);
        return;
    }
    await next();
});
app.UseRouting();

IResult Ok(object data, int status = 200) => Results.Json(new { data }, J.Web, statusCode: status);
// Errors as the reservation system words them (code, message, type), with the names the app's Result reads beside them.
IResult Err(int status, string code, string message) => Results.Json(new { data = (object)null, errors = new[] { new { code, message, type = "Error", rawMessage = message, errorCode = code, errorMessage = message, errorType = "Error", severity = "Error" } } }, J.Web, statusCode: status);
async Task<JsonNode> Body(HttpRequest r) { try { return JsonNode.Parse(await new StreamReader(r.Body).ReadToEndAsync()); } catch { return null; } }
string Q(HttpRequest r, string name) { foreach (var kv in r.Query) if (string.Equals(kv.Key, name, StringComparison.OrdinalIgnoreCase)) return kv.Value.ToString(); return null; }
Session Need(HttpRequest r) => st.SessionOf(r);
void Web(string path, Delegate handler) => app.MapMethods(path, new[] { "GET", "POST", "PUT", "DELETE" }, handler);
string Xns = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings";

// ---------------------------------------------------------------- (1) start: token, reference data, versions, currency

IResult Token(HttpRequest r, JsonNode body)
{
    var user = body.S("credentials", "username");
    var pass = body.S("credentials", "password");
    lock (st.Gate)
    {
        var s = st.SessionOf(r);
        if (!string.IsNullOrEmpty(user))
        {
            var m = ByContact(user);
            // Refused sign-ins answer 400: a 401 would tell the app that its session token expired.
            if (m == null || m.Disabled)
                return Err(400, "nsk:Credentials:Failed", "The username or password is incorrect.");
            if (m.Locked) return Err(400, "nsk:Credentials:Locked", "The account is locked.");
            if (m.Password != pass)
            {
                if (++m.FailedLogons >= 5) m.Locked = true;
                return Err(400, "nsk:Credentials:Failed", "The username or password is incorrect.");
            }
            m.FailedLogons = 0;
            s ??= new Session { Token = Guid.NewGuid().ToString("N") };
            s.Member = m.Username;
            st.Sessions[s.Token] = s;
            return Ok(new { token = s.Token, idleTimeoutInMinutes = State.IdleTimeoutMinutes }, 201);
        }
        var n = new Session { Token = Guid.NewGuid().ToString("N") };
        st.Sessions[n.Token] = n;
        return Ok(new { token = n.Token, idleTimeoutInMinutes = State.IdleTimeoutMinutes }, 201);
    }
}
foreach (var t in new[] { "/api/v1/token", "/api/nsk/{ver}/token" })
{
    app.MapPost(t, async (HttpRequest r) => Token(r, await Body(r)));
    app.MapPut(t, (HttpRequest r) => Need(r) is { } s ? Ok(new { token = s.Token, idleTimeoutInMinutes = State.IdleTimeoutMinutes }) : Err(401, "nsk:Token:Invalid", "The session token is not valid."));
    app.MapGet(t, (HttpRequest r) => Need(r) is { } s ? Ok(new { token = s.Token, idleTimeoutInMinutes = State.IdleTimeoutMinutes, user = s.Member }) : Err(401, "nsk:Token:Invalid", "The session token is not valid."));
    app.MapDelete(t, (HttpRequest r) => { var s = Need(r); if (s == null) return Err(401, "nsk:Token:Invalid", "The session token is not valid."); lock (st.Gate) st.Sessions.Remove(s.Token); return Results.Json(new { data = (object)null }, J.Web); });
}

object Resource(string name, string code)
{
    var d = st.Data;
    // Every record built below is sent with inActive false (and allowed true where it has that
    // field), set here in code. No station, market or code can therefore appear switched off,
    // whatever the data file holds.
    switch (name.ToLowerInvariant())
    {
        case "stations":
            return d["stations"].AsArray().Select(s => new
            {
                stationCode = s.S("code"), fullName = s.S("name"), shortName = s.S("shortName"), currencyCode = s.S("currency"), cultureCode = d.S("cultureCode"), inActive = false, allowed = true,
                macCode = s.S("city"), weightType = 0,
                locationDetails = new { countryCode = s.S("country"), cityCode = s.S("city"), timeZoneCode = s.S("timeZone"), provinceStateCode = "", coordinates = new { latitude = s.S("lat"), longitude = s.S("lon") } }
            });
        case "markets":
            return st.Markets().Select(m => new
            {
                locationCode = m.o, travelLocationCode = m.d, iataCode = m.o, origin = m.o, destination = m.d, stationCode = m.o, destinationCode = m.d,
                inActive = false, international = st.International(m.o, m.d), includesTaxesAndFees = true, maxConnectingFlights = 0, allowed = true
            });
        case "countries":
            return d["countries"].AsArray().Select(c => new { countryCode = c.S("code"), countryCode3C = c.S("code3"), code = c.S("code"), name = c.S("name"), defaultCurrencyCode = c.S("currency"), hasProvinceStates = c["states"].AsArray().Count > 0, inActive = false });
        case "cities":
            return d["stations"].AsArray().Select(s => new { cityCode = s.S("city"), countryCode = s.S("country"), name = s.S("shortName"), shortName = s.S("shortName"), inActive = false, provinceStateCode = "" });
        case "currencies":
            // roundFactor is only ever 1 or 0.01: a currency with 0 decimals gets 1, and any other
            // count gets 0.01. A currency with three decimals still rounds to hundredths.
            return d["currencies"].AsArray().Select(c => new { currencyCode = c.S("code"), description = c.S("name"), name = c.S("name"), symbol = c.S("symbol"), decimalPlaces = (int)c["decimals"], roundFactor = (int)c["decimals"] == 0 ? 1 : 0.01, inActive = false });
        case "timezones":
            return d["timeZones"].AsArray().Select(z => new { timeZoneCode = z.S("code"), code = z.S("code"), name = z.S("name"), utcOffset = (int)z["utcOffsetMinutes"], standardVariation = (int)z["utcOffsetMinutes"], inActive = false });
        case "passengertypes":
            return d["passengerTypes"].AsArray().Select(p => new { passengerTypeCode = (string)p[0], typeCode = (string)p[0], code = (string)p[0], name = (string)p[1], description = (string)p[1], minimumAge = (int)p[2], maximumAge = (int)p[3], inActive = false });
        case "titles":
            return d["titles"].AsArray().Select(p => new { titleKey = (string)p[0], code = (string)p[0], description = (string)p[1], name = (string)p[1], gender = (string)p[2], weightCategory = (string)p[3], inActive = false });
        // Suffixes are always an empty list.
        case "suffixes": return new object[0];
        case "fees":
            return d["fees"].AsArray().Concat(d["ssrs"].AsArray()).Select(f => { var t = f.S("type") ?? (f["group"] != null ? "SsrFee" : "ServiceFee"); return new { feeCode = f.S("code"), code = f.S("code"), name = f.S("name"), description = f.S("name"), displayCode = f.S("code"), feeType = t, type = t, inActive = false }; });
        case "ssrgroups":
            return d["ssrs"].AsArray().GroupBy(x => x.S("group")).Select(g => new { ssrGroupCode = g.Key, code = g.Key, name = g.Key, ssrCodes = g.Select(x => x.S("code")).ToArray(), inActive = false });
        case "ssrs":
            return d["ssrs"].AsArray().Select(x => new { ssrCode = x.S("code"), name = x.S("name"), ssrType = x.S("group"), inActive = false });
        case "productclasses":
            return d["productClasses"].AsArray().Select(p => new { productClassCode = p.S("code"), code = p.S("code"), name = p.S("name"), description = p.S("name"), inActive = false });
        case "provincestates":
            return d["countries"].AsArray().SelectMany(c => c["states"].AsArray().Select(s => new { provinceStateCode = (string)s[0], countryCode = c.S("code"), name = (string)s[1], inActive = false }));
        case "documenttypes":
            return d["documentTypes"].AsArray().Select(x => new { documentTypeCode = (string)x[0], code = (string)x[0], name = (string)x[1], inActive = false });
        case "macs":
            return d["macs"].AsArray().Select(m => new { macCode = m.S("code"), code = m.S("code"), macStations = m["stations"].AsArray().Select(s => (string)s).ToList() });
        case "paymentmethods":
            return PaymentMethods();
        case "domains":
            // The domain answer is the same for every code, apart from the echoed domainCode. The
            // failed-logon limit of 5 and both policy patterns are constants.
            return new
            {
                domainCode = code ?? d.S("domainCode"), maximumFaliedLogons = 5,
                usernamePolicy = new { description = "A username is an email address or a phone number with its country code.", policy = "^([^@\\s]+@[^@\\s]+\\.[^@\\s]+|[0-9]{10,13})$" },
                passwordPolicy = new { description = "At least 8 characters with a letter and a digit.", policy = "^(?=.*[A-Za-z])(?=.*[0-9]).{8,}$" }
            };
        case "constants":
            return new { carrierCode = st.Carrier, defaultCurrency = d.S("defaultCurrency"), cultureCode = d.S("cultureCode") };
    }
    return null;
}
app.MapGet("/api/nsk/{ver}/resources/{name}", (string name) => Resource(name, null) is { } o ? Ok(o) : Err(404, "nsk:Resource:NotFound", "No such resource: " + name));
// A fee's details: its options for domestic and international trips (a rule property of type 23 with operator 2 on IN marks
// the international one), each ruled for the anonymous app role (MAPP) and the members' role (WWWM), at the fee's amount in INR.
app.MapGet("/api/nsk/{ver}/resources/{name}/{code}/details", (string code) =>
{
    // Every fee or SSR code gets the same two options. The rates are in INR at the data file's
    // amount, whatever the booking's currency.
    var f = st.Data["fees"].AsArray().Concat(st.Data["ssrs"].AsArray()).FirstOrDefault(x => x.S("code").Equals(code, StringComparison.OrdinalIgnoreCase));
    if (f == null) return Err(404, "nsk:Fee:NotFound", "No such fee.");
    object Option(int number, bool international) => new
    {
        number,
        name = f.S("name"),
        feeRules = new[] { "MAPP", "WWWM" }.Select((role, i) => new
        {
            number,
            ruleNumber = i + 1,
            properties = new[] { new { propertyNumber = 1, ruleNumber = i + 1, type = "10", @operator = "1", propertyValue = role },
                new { propertyNumber = 2, ruleNumber = i + 1, type = "23", @operator = "2", propertyValue = "IN" } }.Take(international ? 2 : 1)
        }),
        regionFees = new[] { new { id = (long)number, feeOptionNumber = number, defaultCurrencyCode = "INR", regionCode = "IN", regionRates = new[] { new { regionCode = "IN", currencyCode = "INR", rateAmount = (double)f["amount"], regionFeeId = (long)number, regionRateId = (long)number } } } }
    };
    return Ok(new[] { Option(1, false), Option(2, true) });
});
app.MapGet("/api/nsk/{ver}/resources/{name}/{code}", (string name, string code) =>
{
    if (name.Equals("payment", StringComparison.OrdinalIgnoreCase)) return Ok(Resource("paymentmethods", null));
    if (name.Equals("fees", StringComparison.OrdinalIgnoreCase) || name.Equals("feeDetails", StringComparison.OrdinalIgnoreCase))
    {
        var f = st.Data["fees"].AsArray().Concat(st.Data["ssrs"].AsArray()).FirstOrDefault(x => x.S("code").Equals(code, StringComparison.OrdinalIgnoreCase));
        // The amount is always given in INR, unconverted, whatever currency the caller works in.
        return f == null ? Err(404, "nsk:Fee:NotFound", "No such fee.") : Ok(new[] { new { feeCode = f.S("code"), description = f.S("name"), amount = (decimal)(double)f["amount"], currencyCode = "INR" } });
    }
    if (name.StartsWith("CurrenciesController", StringComparison.OrdinalIgnoreCase) || name.Equals("currencies", StringComparison.OrdinalIgnoreCase))
    {
        var c = st.Data["currencies"].AsArray().FirstOrDefault(x => x.S("code") == code?.ToUpperInvariant());
        return c == null ? Err(404, "nsk:Currency:NotFound", "No such currency.") : Ok(new { currencyCode = c.S("code"), description = c.S("name"), roundFactor = (int)c["decimals"] == 0 ? 1 : 0.01, decimalPlaces = (int)c["decimals"] });
    }
    return Resource(name, code) is { } o ? Ok(o) : Err(404, "nsk:Resource:NotFound", "No such resource: " + name);
});

/// Settings the app reads as XML under data.data, keyed by the category path it posts.
string SettingsXml(string path)
{
    var name = path?.Split('\\', '/').Last() ?? "Settings";
    string el(string n, string v) => $"<{n}>{System.Security.SecurityElement.Escape(v)}</{n}>";
    // Each category's values are constants, except the lists taken from the data file. A category
    // name not listed falls to the empty inner text, so the app gets an empty element rather than
    // an error.
    string inner = name switch
    {
        "MelnoRiaBookingSettings" => "<MelnoRiaBookingSetting>" + el("GroupCode", "WWW") + "<RoleCodes>" + el("RoleCode", "WWWA") + "</RoleCodes>"
            + "<ChangeTimeRestriction><Domestic>" + el("Hour", "2") + el("Minute", "0") + "</Domestic><International>" + el("Hour", "4") + el("Minute", "0") + "</International></ChangeTimeRestriction>"
            + "<CancelTimeRestriction><Domestic>" + el("Hour", "2") + el("Minute", "0") + "</Domestic><International>" + el("Hour", "4") + el("Minute", "0") + "</International></CancelTimeRestriction></MelnoRiaBookingSetting>",
        "MelnoRiaBaggageSettings" => "<Ssrs>" + string.Concat(st.Data["ssrs"].AsArray().Where(x => x.S("group") == "BAGGAGE").Select(x => el("SsrCode", x.S("code")))) + "</Ssrs><InternationalSsrs>"
            + string.Concat(st.Data["ssrs"].AsArray().Where(x => x.S("group") == "BAGGAGE").Select(x => el("SsrCode", x.S("code")))) + "</InternationalSsrs>" + el("Enabled", "true"),
        "MelnoRiaSectorsCFEESettings" => "<Sectors></Sectors>",
        "MelnoRiaFareInfoSetting" => "<FareGroups>" + string.Concat(st.Data["productClasses"].AsArray().Select(p => "<FareGroup><FareClasses>" + el("FareClass", p.S("code")[..1]) + "</FareClasses><FareTags>" + el("FareTag", p.S("name")) + "</FareTags><ProductClassesToIgnore></ProductClassesToIgnore><RoleCodes>" + el("RoleCode", "WWWA") + "</RoleCodes></FareGroup>")) + "</FareGroups>",
        "PassengerSettings" => el("DefaultMaxPassengerCount", st.Data["passengerSettings"].S("maxPassengers")) + el("MaxPassengerCount", st.Data["passengerSettings"].S("maxPassengers")) + el("MaxInfantInLapCount", st.Data["passengerSettings"].S("maxInfants"))
            + "<PassengerCountPerTypeList>" + string.Concat(new[] { ("ADT", "maxAdults"), ("CHD", "maxChildren"), ("INFT", "maxInfants") }.Select(t => "<PassengerCountPerType>" + el("Type", t.Item1) + el("MaxCount", st.Data["passengerSettings"].S(t.Item2)) + "</PassengerCountPerType>")) + "</PassengerCountPerTypeList>",
        "MelnoRiaBoardingPassBanner" => el("MobileEnabled", "false") + el("WebEnabled", "false") + "<MobileDomesticBanner>" + el("Url", "") + el("Clickable", "false") + el("RedirectUrl", "") + "</MobileDomesticBanner><MobileInternationalBanner>" + el("Url", "") + el("Clickable", "false") + el("RedirectUrl", "") + "</MobileInternationalBanner>",
        "MelnoRiaInternationalCheckinSettings" => "<InternationalSectors></InternationalSectors>",
        "MelnoRiaPastBookingChangeSettings" => el("Enabled", "false") + el("StartDate", DateTime.UtcNow.Date.ToString("yyyy-MM-dd")) + el("EndDate", DateTime.UtcNow.Date.ToString("yyyy-MM-dd")) + "<FareTypes>" + string.Concat(st.Data["fareTypes"].AsArray().Select(f => el("FareType", (string)f))) + "</FareTypes>",
        "MelnoRiaCreditFileSettings" => el("Enabled", "false") + "<OrganizationCodes></OrganizationCodes>",
        "MelnoRiaLoungeSettings" => el("Enabled", "true") + el("Name", "Lounge") + el("DomesticSsr", "DLNG") + el("InternationalSsr", "") + "<Sectors>" + el("Sector", "DEL") + "</Sectors>" + el("FeeCode", "DLNG"),
        "MelnoRiaCabinUpgradeSettings" => "<UpgradeClassOfServices>" + el("ClassOfService", "B") + "</UpgradeClassOfServices>" + el("Enabled", "true"),
        _ => ""
    };
    return $"<{name} xmlns=\"{Xns}\">{inner}</{name}>";
}
app.MapPost("/api/{**rest}", async (HttpRequest r, string rest) =>
{
    var body = await Body(r);
    if (rest.EndsWith("settings", StringComparison.OrdinalIgnoreCase) && body.S("path") is string path)
    {
        return Ok(new { path, data = SettingsXml(path) });
    }
    return await Fallback(r, rest, body);
});
app.MapGet("/api/nsk/{ver}/settings/{**rest}", (string rest) =>
{
    var ps = st.Data["passengerSettings"];
    // These time limits and day counts are constants. In the general settings below, only
    // bookingMaxPassengers and fareTypes come from the data file.
    if (rest.Contains("reserveFlights", StringComparison.OrdinalIgnoreCase))
        return Ok(new
        {
            availabilityDepartureTimeLimit = "02:00:00", sellDepartureTimeLimit = "02:00:00", availabilityMaxDaysOut = "330", cancelDepartureTimeLimit = "02:00:00", seatAssignmentTimeLimit = "01:00:00",
            allowUpgrade = true, upgradeCabinStartOffset = "2.00:00:00", upgradeDepartureTimeLimit = "01:00:00", allowMove = false, maxMoveDaysForward = 0, maxMoveDaysBack = 0, flightTimeChangeToleranceMinutes = 0
        });
    // The 48-hour opening and 60-minute closing stated here are the same fixed numbers that
    // CheckInOpen applies.
    if (rest.Contains("checkin", StringComparison.OrdinalIgnoreCase))
        return Ok(new { checkedInOpenOffset = TimeSpan.FromHours(48).ToString("c"), checkedInCloseOffset = TimeSpan.FromMinutes(60).ToString("c"), checkInOpenMinutes = 48 * 60, checkInCloseMinutes = 60,
            allowedSsrCodes = new string[0], requiredSsrCodes = new string[0], restrictedSsrCodes = new[] { "WCHR" }, allowCheckInWithInfant = true });
    return Ok(new
    {
        id = 1, bookingMaxPassengers = (int)ps["maxPassengers"], allowOpenJaw = false, allowPrivateFares = false, showExpiredFareDateRanges = 0, maxNumberConnectingFlights = 0,
        maxAvailableDateRange = 7, maxLowFareDateRange = 31, maxDaysOut = 330, defaultPassengerType = "ADT", fareTypes = st.Data["fareTypes"].AsArray().Select(x => (string)x).ToArray()
    });
});

Web("/api/custom/AppVersion", () => Ok(new { data = new { versions = st.Data["appVersion"] } }));
Web("/MobileUtilities/RefreshSqlLite_DBVersion", () => Results.Text(st.Data.S("dbSectorVersion")));

object GeoCurrency(HttpRequest r)
{
    double.TryParse(Q(r, "lat"), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var lat);
    double.TryParse(Q(r, "lon"), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var lon);
    // The nearest station decides the country; with no position the home country's currency answers.
    var near = (lat == 0 && lon == 0) ? null : st.Data["stations"].AsArray().OrderBy(s => Math.Pow((double)s["lat"] - lat, 2) + Math.Pow((double)s["lon"] - lon, 2)).First();
    var country = st.Country(near?.S("country") ?? "IN");
    return new { country_name = country.S("name"), country_code = country.S("code"), currencyCode = country.S("currency"), defaultCurrency = st.Data.S("defaultCurrency"), latitude = lat, longitude = lon, ip = Q(r, "ip") ?? "", isCountryRequestSuccess = near != null, isCurrencyRequestSuccess = true };
}
app.MapMethods("/api/v1/currency/GeoCurrency", new[] { "GET", "POST" }, (HttpRequest r) => Ok(GeoCurrency(r)));
Web("/api/v1/currency/CurrenciesWithPreference", (HttpRequest r) =>
{
    dynamic g = GeoCurrency(r);
    string pref = g.currencyCode;
    return Ok(new { allowCurrencySelection = true, currencyList = st.Data["currencies"].AsArray().Select(c => new { code = c.S("code"), value = c.S("name"), selected = c.S("code") == pref }) });
});
Web("/api/v1/currency/list", () => Ok(st.Data["currencies"].AsArray().Select(c => new { currencyCode = c.S("code"), code = c.S("code"), description = c.S("name"), symbol = c.S("symbol") })));
app.MapGet("/api/nsk/{ver}/currency/converter", (HttpRequest r) =>
{
    decimal.TryParse(Q(r, "Amount"), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var amount);
    // Rates come from each currency's perINR value in the data file, or 1 when it has none. An
    // amount is divided by the source rate and multiplied by the target's: 100 from a rate-1
    // currency to one with perINR 0.5 gives 50.00.
    decimal rate(string c) => (decimal)(double)(st.Data["currencies"].AsArray().FirstOrDefault(x => x.S("code") == c)?["perINR"] ?? 1.0);
    var from = Q(r, "FromCurrencyCode"); var to = Q(r, "ToCurrencyCode");
    return Ok(new { fromCurrencyCode = from, toCurrencyCode = to, amount, convertedAmount = Math.Round(amount / rate(from) * rate(to), 2), conversionRate = rate(to) / rate(from) });
});
Web("/api/v1/ISDCodes", () => Ok(st.Data["countries"].AsArray().Select(c => new { name = c.S("name"), dial_code = "+" + c.S("isd"), code = c.S("code") })));
Web("/api/v1/Payment/NetBankingList", () => Ok(st.Data["banks"].AsArray().Select(b => new { bankName = b.S("name"), additionalCharges = b.S("charges"), bankCode = b.S("code"), logo = "" })));
Web("/api/v1/Payment/{gateways}", (string gateways) =>
{
    // Any path not starting with SupportedGateways gets a 404. The rest of the name is echoed as
    // currency but filters nothing, since every gateway and type claims ANY currency.
    if (!gateways.StartsWith("SupportedGateways", StringComparison.OrdinalIgnoreCase)) return Err(404, "NotFound", "Not found");
    var cur = gateways["SupportedGateways".Length..];
    return Ok(st.Data["paymentGateways"].AsArray().Select(g => new
    {
        code = g.S("code"), name = g.S("name"), allowed = true, supportedCurrencies = new[] { "ANY" }, UPITimeOut = 300,
        // A gateway's payment types (CreditDebit, NetBank, UPI, Wallet), each with the payment methods allowed under it.
        paymentTypes = g["methods"].AsArray().GroupBy(m => (string)m[2]).Select(t => new
        {
            code = t.Key, name = t.Key, allowed = true, supportedCurrencies = new[] { "ANY" },
            allowedPayments = t.Select(m => new { code = (string)m[0], name = (string)m[1], allowed = true, supportedCurrencies = new[] { "ANY" } }).ToArray()
        }).ToArray(),
        currency = cur
    }));
});
Web("/G8Common/MelnoriaServiceNumbers", () => GoOk(new { contactNumber = st.Data["customerCareNumbers"].AsArray().Select(x => new { text = (string)x[0], value = (string)x[1] }).ToList() }));
Web("/G8Common/GetStationAlias", () => Results.Json(st.Data["stations"].AsArray().Select(s => new { stationCode = s.S("code"), alias = s.S("shortName") }), J.Web));
// The country is always India, whatever address is asked about; the address is only echoed back.
Web("/G8Common/GetLocation", (HttpRequest r) => Ok(new { ip = Q(r, "IPAddress"), country_code = "IN", country_name = "India" }));

// ---------------------------------------------------------------- (2) book a flight: availability, sell, passengers, contacts, seats, ssrs, payment, commit

(string o, string d, DateTime begin, DateTime end) Criteria(JsonNode c, JsonNode root)
{
    string first(JsonNode n) => n is JsonArray a && a.Count > 0 ? (string)a[0] : n?.Str();
    var o = first(c.P("stations", "originStationCodes")) ?? first(c.G("originStationCodes")) ?? c.S("origin") ?? root.S("origin");
    var d = first(c.P("stations", "destinationStationCodes")) ?? first(c.G("destinationStationCodes")) ?? c.S("destination") ?? root.S("destination");
    DateTime.TryParse(c.S("dates", "beginDate") ?? c.S("beginDate") ?? root.S("beginDate"), out var b);
    if (!DateTime.TryParse(c.S("dates", "endDate") ?? c.S("endDate") ?? root.S("endDate"), out var e)) e = b;
    return (o, d, b.Date, e.Date < b.Date ? b.Date : e.Date);
}
List<(string type, int count)> PaxTypes(JsonNode body)
{
    var list = body.P("passengers", "types").Items().Select(t => (t.S("type") ?? "ADT", t.I("count", 1))).Where(x => x.Item2 > 0).ToList();
    return list.Count == 0 ? new() { ("ADT", 1) } : list;
}
string CurrencyOf(JsonNode body, string origin) => body.S("codes", "currency") ?? body.S("codes", "currencyCode") ?? body.S("currencyCode") ?? st.Station(origin)?.S("currency") ?? "INR";

app.MapPost("/api/nsk/{ver}/availability/lowfare", async (HttpRequest r) => LowFare(await Body(r)));
app.MapPost("/api/nsk/{ver}/availability/lowfare/{**x}", async (HttpRequest r) => LowFare(await Body(r)));
IResult LowFare(JsonNode body)
{
    var crits = body.G("criteria")?.Items().ToList() ?? new List<JsonNode> { body };
    var markets = new List<object>();
    string cur = null;
    var types = PaxTypes(body);
    foreach (var c in crits)
    {
        var (o, d, b, e) = Criteria(c, body);
        if (e == b) { b = b.AddDays(-body.I("daysToLeft", 3)); e = e.AddDays(body.I("daysToRight", 3)); }
        cur ??= CurrencyOf(body, o);
        for (var day = b; day <= e && (e - b).TotalDays < 370; day = day.AddDays(1))
        {
            var flights = day < DateTime.UtcNow.Date ? new List<Flight>() : st.Schedule(o, d, day);
            var fares = flights.SelectMany(f => st.Data["productClasses"].AsArray().Select(p => p.S("code")).Where(pc => st.SeatsLeft(f, pc) > 0).Select(pc => (f, pc))).ToList();
            (Flight f, string pc)? low = fares.Count == 0 ? null : fares.MinBy(x => st.FareAmount(x.f, x.pc));
            decimal fareAmt = low == null ? 0 : types.Sum(t => st.Convert(st.FareAmount(low.Value.f, low.Value.pc, t.type), cur) * t.count);
            decimal taxAmt = low == null ? 0 : types.Where(t => t.type != "INFT").Sum(t => st.Convert(st.Tax(st.FareAmount(low.Value.f, low.Value.pc, t.type), low.Value.f), cur) * t.count);
            markets.Add(new
            {
                origin = o, destination = d, departureDate = day.ToString("yyyy-MM-ddT00:00:00"), noFlights = flights.Count == 0, soldOut = flights.Count > 0 && fares.Count == 0,
                lowestFareAmount = low == null ? null : new { fareAmount = fareAmt, farePointAmount = 0m, taxesAndFeesAmount = taxAmt }, taxesAndFeesAmount = taxAmt, totalAmount = fareAmt + taxAmt, productClass = low?.pc,
                lowFares = fares.Select(x => new
                {
                    passengers = types.ToDictionary(t => t.type, t => new { type = t.type, discountCode = "", fareAmount = st.Convert(st.FareAmount(x.f, x.pc, t.type), cur), taxesAndFeesAmount = t.type == "INFT" ? 0 : st.Convert(st.Tax(st.FareAmount(x.f, x.pc, t.type), x.f), cur), farePointAmount = 0 }),
                    bookingClasses = new[] { x.pc[..1] }, departureTime = x.f.Departure.ToString("s"), arrivalTime = x.f.Arrival.ToString("s"), availableCount = st.SeatsLeft(x.f, x.pc), productClass = x.pc,
                    legs = new[] { new { origin = x.f.Origin, destination = x.f.Destination, departureTime = x.f.Departure.ToString("s"), arrivalTime = x.f.Arrival.ToString("s"), flightNumber = x.f.Number, carrierCode = x.f.Carrier, equipmentType = "320", operatingCarrier = x.f.Carrier } }
                }).ToList()
            });
        }
    }
    return Ok(new { currencyCode = cur ?? "INR", includeTaxesAndFees = true, lowFareDateMarkets = markets });
}

IResult Search(JsonNode body)
{
    var crits = body.G("criteria")?.Items().ToList() ?? new List<JsonNode> { body };
    var types = PaxTypes(body);
    var faresAvailable = new Dictionary<string, object>();
    var trips = new List<object>();
    string cur = null;
    foreach (var c in crits)
    {
        var (o, d, b, e) = Criteria(c, body);
        cur ??= CurrencyOf(body, o);
        var promo = body.S("codes", "promotionCode");
        var journeys = new List<object>();
        for (var day = b; day <= e && (e - b).TotalDays < 14; day = day.AddDays(1))
            foreach (var f in day < DateTime.UtcNow.Date ? new List<Flight>() : st.Schedule(o, d, day))
            {
                if (st.ToUtc(f.Origin, f.Departure) < DateTime.UtcNow.AddHours(2)) continue;
                var fares = new Dictionary<string, object>();
                foreach (var pc in st.Data["productClasses"].AsArray().Select(p => p.S("code")))
                {
                    int left = st.SeatsLeft(f, pc);
                    if (left <= 0) continue;
                    var key = Shapes.FareKey(f, pc);
                    fares[key] = new { fareAvailabilityKey = key, key, availableCount = left, isSumOfSector = false, details = new[] { new { availableCount = left, status = "Default", reference = key } } };
                    decimal total = types.Sum(t => st.Convert(st.FareAmount(f, pc, t.type), cur) * t.count);
                    decimal tax = types.Where(t => t.type != "INFT").Sum(t => st.Convert(st.Tax(st.FareAmount(f, pc, t.type), f), cur) * t.count);
                    faresAvailable[key] = new
                    {
                        fareAvailabilityKey = key, isSumOfSector = false, productClass = pc, classOfService = pc[..1], fareBasisCode = pc + "SAVE",
                        totals = new { fareTotal = total, revenueTotal = total, publishedTotal = total, loyaltyTotal = 0, discountedTotal = total, taxTotal = tax },
                        fares = new[] { Shapes.Fare(st, f, pc, types.Select(t => t.type), cur, promo) },
                        passengerFares = types.Select(t => t.type).Distinct().Select(t => Shapes.PassengerFare(st, f, pc, t, cur, promo)).ToList()
                    };
                }
                journeys.Add(new
                {
                    journeyKey = f.Key, flightType = "NonStop", stops = 0, designator = Shapes.Designator(f), fares,
                    segments = new[] { new { segmentKey = f.SegmentKey, isChangeOfGauge = false, isBlocked = false, isHosted = true, designator = Shapes.Designator(f), identifier = Shapes.Identifier(f), cabinOfService = "Y", international = st.International(f.Origin, f.Destination), legs = new[] { Shapes.Leg(st, f) } } },
                    notForGeneralUser = false
                });
            }
        if (journeys.Count == 0) return Err(404, "nsk:Availability:NoFlights", $"No flights from {o} to {d} on the dates asked.");
        trips.Add(new { origin = o, destination = d, date = b.ToString("yyyy-MM-ddT00:00:00"), journeysAvailable = journeys });
    }
    return Ok(new { currencyCode = cur ?? "INR", includeTaxesAndFees = true, trips, faresAvailable });
}
app.MapPost("/api/nsk/{ver}/availability/search", async (HttpRequest r) => Search(await Body(r)));
app.MapPost("/api/nsk/{ver}/availability/search/{**x}", async (HttpRequest r) => Search(await Body(r)));

Booking Cart(HttpRequest r) { var s = Need(r); return s?.Booking; }
IResult NoSession() => Err(401, "nsk:Token:Invalid", "The session token is not valid.");
IResult NoBooking() => Err(404, "nsk:Booking:NotInState", "There is no booking in the session.");
IResult BookingOk(Booking b) { lock (st.Gate) return Ok(Shapes.Booking(st, b)); }
IResult NamesOk(Booking b) => b.Passengers.Where(p => !string.IsNullOrEmpty(p.Last)).GroupBy(p => (p.First?.ToUpperInvariant(), p.Last.ToUpperInvariant(), p.Type)).Any(g => g.Count() > 1)
    ? Err(400, "nsk-server:DuplicatePassengerName", "Two passengers have the same name.") : BookingOk(b);

app.MapPost("/api/nsk/{ver}/trip/sell", async (HttpRequest r) =>
{
    var s = Need(r); if (s == null) return NoSession();
    var body = await Body(r);
    lock (st.Gate)
    {
        var b = s.Booking ??= new Booking { Owner = s.Member };
        var keys = body.G("keys")?.Items().ToList() ?? new();
        foreach (var k in keys)
        {
            var (f, pc) = Shapes.ParseFareKey(k.S("fareAvailabilityKey") ?? k.S("fareKey"));
            f ??= Flight.FromKey(k.S("journeyKey"));
            if (f == null || !st.Serves(f.Origin, f.Destination)) return Err(400, "nsk:Trip:InvalidKey", "The journey key is not valid.");
            pc ??= "EC";
            if (st.SeatsLeft(f, pc) <= 0) return Err(400, "nsk-server:ClassNotAvailable", "The fare is sold out.");
            // The sell time limit stops a flight about to leave; one that has flown is sold at any date asked (a member's past trip).
            if (st.ToUtc(f.Origin, f.Departure) is var leaves && leaves > DateTime.UtcNow && leaves < DateTime.UtcNow.AddHours(2)) return Err(400, "nsk-server:AuthorizationExceedSellDepartureTimeLimit", "The flight leaves too soon to be sold.");
            b.Journeys.RemoveAll(j => j.Flight.Key == f.Key);
            b.Journeys.Add(new BookedJourney { Flight = f, ProductClass = pc, FareKey = Shapes.FareKey(f, pc) });
        }
        b.Journeys.Sort((x, y) => x.Flight.Departure.CompareTo(y.Flight.Departure));
        b.Currency = body.S("currencyCode") ?? CurrencyOf(body, b.Journeys.FirstOrDefault()?.Flight.Origin);
        b.PromoCode = body.S("promotionCode") ?? b.PromoCode;
        if (b.Passengers.Count == 0)
            foreach (var (type, count) in PaxTypes(body).Where(t => t.type != "INFT"))
                for (int i = 0; i < count; i++) b.Passengers.Add(new Pax { Key = "P" + b.Passengers.Count + State.NewKey(4), Type = type });
        foreach (var (type, count) in PaxTypes(body).Where(t => t.type == "INFT").Append(("INFT", body.I("infantCount"))))
            foreach (var p in b.Passengers.Where(p => p.Type == "ADT" && p.Infant == null).Take(count)) p.Infant = Infant(new JsonObject(), null);
        return Ok(Shapes.Booking(st, b), 201);
    }
});
app.MapDelete("/api/nsk/{ver}/booking/journeys/{key}", (HttpRequest r, string key) =>
{
    var b = Cart(r); if (b == null) return NoBooking();
    lock (st.Gate) { b.Journeys.RemoveAll(j => j.Flight.Key == key); b.Ssrs.RemoveAll(x => x.SegmentKey.StartsWith(key)); foreach (var k in b.Seats.Keys.Where(k => k.Contains(key)).ToList()) b.Seats.Remove(k); }
    return BookingOk(b);
});
app.MapGet("/api/nsk/{ver}/booking", (HttpRequest r) => Cart(r) is { } b ? BookingOk(b) : NoBooking());
app.MapMethods("/api/nsk/{ver}/booking/reset", new[] { "DELETE", "POST" }, (HttpRequest r) => { var s = Need(r); if (s == null) return NoSession(); lock (st.Gate) s.Booking = null; return Ok(null); });
app.MapGet("/api/nsk/{ver}/booking/journeys", (HttpRequest r) => Cart(r) is { } b ? Ok(Shapes.Booking(st, b)["journeys"]) : NoBooking());
app.MapGet("/api/nsk/{ver}/fare/rules/{fareKey}", (string fareKey) =>
{
    var (f, pc) = Shapes.ParseFareKey(fareKey);
    if (f == null) return Err(404, "nsk:Fare:NotFound", "No such fare.");
    var cls = st.ProductClass(pc ?? "EC");
    // Change and cancellation fees are constants chosen by product class code, not values from the
    // data file. BU is the only refundable class.
    return Ok(new { fareKey, productClass = cls.S("code"), name = cls.S("name"), changeFee = pc == "FL" || pc == "BU" ? 0 : 2500, cancellationFee = pc == "BU" ? 0 : 3500, refundable = pc == "BU", text = $"{cls.S("name")} fare {f.Origin}-{f.Destination}: changes {(pc == "EC" ? "2500" : "free")}, cancellation {(pc == "BU" ? "free" : "3500")}." });
});
app.MapDelete("/api/nsk/{ver}/booking", (HttpRequest r) => { var s = Need(r); if (s == null) return NoSession(); lock (st.Gate) s.Booking = null; return Ok(null); });

// Commit: a new booking gets its record locator; a retrieved one is saved again under its own.
IResult Commit(HttpRequest r, JsonNode body)
{
    var s = Need(r); if (s == null) return NoSession();
    var b = s.Booking; if (b == null) return NoBooking();
    lock (st.Gate)
    {
        if (b.Journeys.Count == 0) return Err(400, "nsk:Booking:NoJourneys", "The booking has no journeys.");
        if (b.Passengers.Any(p => string.IsNullOrEmpty(p.Last))) return Err(400, "nsk:Booking:PassengerNames", "Every passenger needs a name.");
        if (b.RecordLocator == null) { b.RecordLocator = st.NewRecordLocator(); b.Status = "Hold"; b.Owner ??= s.Member; }
        foreach (var p in b.Payments.Where(p => p.Method is "VO" or "CF" && p.Status == "Pending")) p.Status = "Approved";
        var total = Shapes.Totals(st, b).total;
        var paid = b.Payments.Where(p => p.Status is "Approved" or "Received").Sum(p => p.Amount);
        b.Status = total > 0 && paid >= total ? "Confirmed" : "Hold";
        st.Bookings[b.RecordLocator] = b;
        if (body.S("receivedBy") is { } rb) b.Comments.Add(new JsonObject { ["text"] = "Received by " + rb, ["type"] = "Default", ["createdDate"] = DateTime.UtcNow.ToString("s") });
        return Ok(new { recordLocator = b.RecordLocator, bookingKey = b.Key, status = b.Status }, 201);
    }
}
app.MapPost("/api/nsk/{ver}/booking", async (HttpRequest r) => Commit(r, await Body(r)));
app.MapPut("/api/nsk/{ver}/booking", async (HttpRequest r) => Commit(r, await Body(r)));
app.MapGet("/api/nsk/{ver}/booking/status", (HttpRequest r) => Cart(r) is { } b ? Ok(new { status = b.Status, recordLocator = b.RecordLocator, balanceDue = Shapes.Totals(st, b).total - b.Payments.Where(p => p.Status is "Approved" or "Received").Sum(p => p.Amount) }) : NoBooking());

// An infant is kept in the reservation system's shape whatever casing the app sent; its documents stay.
JsonObject Infant(JsonNode n, JsonObject old)
{
    var name = n.G("name");
    var info = n.G("info");
    return new JsonObject
    {
        ["name"] = new JsonObject { ["first"] = name.S("first"), ["middle"] = name.S("middle"), ["last"] = name.S("last"), ["title"] = name.S("title"), ["suffix"] = name.S("suffix") },
        ["dateOfBirth"] = n.S("dateOfBirth") ?? info.S("dateOfBirth"), ["gender"] = Shapes.GenderCode(n.S("gender") ?? info.S("gender")),
        ["nationality"] = n.S("nationality") ?? info.S("nationality"), ["residentCountry"] = n.S("residentCountry") ?? info.S("residentCountry"),
        ["travelDocuments"] = old?["travelDocuments"]?.DeepClone() ?? new JsonArray()
    };
}
void ApplyPassenger(Pax p, JsonNode n)
{
    if (n == null) return;
    var name = n.G("name")?.G("name") ?? n.G("name") ?? n;
    p.First = name.S("first") ?? name.S("firstName") ?? p.First; p.Last = name.S("last") ?? name.S("lastName") ?? p.Last;
    p.Middle = name.S("middle") ?? p.Middle; p.Title = name.S("title") ?? p.Title;
    var info = n.G("info") ?? n.G("details");
    p.Gender = info.S("gender") ?? p.Gender; p.Nationality = info.S("nationality") ?? p.Nationality; p.Residence = info.S("residentCountry") ?? p.Residence;
    if (DateTime.TryParse(info.S("dateOfBirth"), out var dob)) p.Dob = dob;
    p.Type = n.S("passengerTypeCode") ?? p.Type;
}
app.MapGet("/api/nsk/{ver}/booking/passengers", (HttpRequest r) => Cart(r) is { } b ? Ok(Shapes.Booking(st, b)["passengers"]) : NoBooking());
app.MapGet("/api/nsk/{ver}/booking/passengers/{key}", (HttpRequest r, string key) => Cart(r) is { } b && Shapes.Booking(st, b)["passengers"][key] is { } p ? Ok(p) : NoBooking());
app.MapMethods("/api/nsk/{ver}/booking/passengers/{key}", new[] { "PUT", "PATCH", "POST" }, async (HttpRequest r, string key) =>
{
    var b = Cart(r); if (b == null) return NoBooking();
    var body = await Body(r);
    lock (st.Gate) { var p = b.Passengers.FirstOrDefault(x => x.Key == key); if (p == null) return Err(404, "nsk:Passenger:NotFound", "No such passenger."); ApplyPassenger(p, body); }
    return NamesOk(b);
});
app.MapMethods("/api/nsk/{ver}/booking/passengers", new[] { "PUT", "PATCH", "POST" }, async (HttpRequest r) =>
{
    var b = Cart(r); if (b == null) return NoBooking();
    var body = await Body(r);
    lock (st.Gate)
    {
        var items = body.G("passengers") ?? body;
        if (items is JsonObject o && o.Any(kv => b.Passengers.Any(p => p.Key == kv.Key)))
            foreach (var kv in o) { var p = b.Passengers.FirstOrDefault(x => x.Key == kv.Key); if (p != null) ApplyPassenger(p, kv.Value); }
        else
        {
            var list = items.Items().ToList();
            for (int i = 0; i < list.Count && i < b.Passengers.Count; i++)
            {
                var p = b.Passengers.FirstOrDefault(x => x.Key == list[i].S("passengerKey")) ?? b.Passengers[i];
                ApplyPassenger(p, list[i].G("passenger") ?? list[i]);
            }
        }
    }
    return NamesOk(b);
});
app.MapMethods("/api/nsk/{ver}/booking/passengers/{key}/infant", new[] { "POST", "PUT", "PATCH" }, async (HttpRequest r, string key) =>
{
    var b = Cart(r); if (b == null) return NoBooking();
    var body = await Body(r);
    lock (st.Gate) { var p = b.Passengers.FirstOrDefault(x => x.Key == key); if (p == null) return Err(404, "nsk:Passenger:NotFound", "No such passenger."); p.Infant = Infant(body, p.Infant); }
    return BookingOk(b);
});
app.MapDelete("/api/nsk/{ver}/booking/passengers/{key}/infant", (HttpRequest r, string key) => { var b = Cart(r); if (b == null) return NoBooking(); lock (st.Gate) { var p = b.Passengers.FirstOrDefault(x => x.Key == key); if (p != null) p.Infant = null; } return BookingOk(b); });
app.MapGet("/api/nsk/{ver}/booking/passengers/{key}/seats", (HttpRequest r, string key) => Cart(r) is { } b ? Ok(Shapes.Booking(st, b)["journeys"].AsArray().SelectMany(j => j["segments"].AsArray()).SelectMany(sg => sg["passengerSegment"][key]?["seats"]?.AsArray() ?? new JsonArray()).Select(x => x.DeepClone()).ToList()) : NoBooking());
app.MapGet("/api/nsk/{ver}/booking/passengers/{key}/documents", (HttpRequest r, string key) => Cart(r)?.Passengers.FirstOrDefault(x => x.Key == key) is { } p ? Ok(p.Documents) : NoBooking());
app.MapMethods("/api/nsk/{ver}/booking/passengers/{key}/documents/{dkey}", new[] { "PUT", "PATCH", "DELETE" }, async (HttpRequest r, string key, string dkey) =>
{
    var b = Cart(r); var p = b?.Passengers.FirstOrDefault(x => x.Key == key); if (p == null) return NoBooking();
    var body = r.Method == "DELETE" ? null : await Body(r) as JsonObject;
    lock (st.Gate)
    {
        var d = p.Documents.FirstOrDefault(x => x.S("passengerTravelDocumentKey") == dkey); if (d == null) return Err(404, "nsk:Document:NotFound", "No such document.");
        if (body == null) p.Documents.Remove(d); else foreach (var kv in body.ToList()) d[kv.Key] = kv.Value?.DeepClone();
    }
    return BookingOk(b);
});
app.MapGet("/api/nsk/{ver}/booking/passengers/{key}/{kind}/documents", (HttpRequest r, string key) => Cart(r)?.Passengers.FirstOrDefault(x => x.Key == key) is { } p ? Ok(p.Documents) : NoBooking());
app.MapPost("/api/nsk/{ver}/booking/passengers/{key}/{kind}", async (HttpRequest r, string key, string kind) =>
{
    var b = Cart(r); var p = b?.Passengers.FirstOrDefault(x => x.Key == key); if (p == null) return NoBooking();
    var doc = await Body(r) as JsonObject ?? new JsonObject();
    lock (st.Gate)
    {
        if (kind.Equals("addresses", StringComparison.OrdinalIgnoreCase)) { doc["passengerAddressKey"] = State.NewKey(8); p.Addresses.Add(doc); }
        else if (kind.Equals("documents", StringComparison.OrdinalIgnoreCase)) { doc["passengerTravelDocumentKey"] = State.NewKey(8); p.Documents.Add(doc); }
        else return Err(404, "NotFound", "Not found");
    }
    return BookingOk(b);
});
app.MapPost("/api/nsk/{ver}/booking/passengers/{key}/infant/documents", async (HttpRequest r, string key) =>
{
    var b = Cart(r); var p = b?.Passengers.FirstOrDefault(x => x.Key == key); if (p?.Infant == null) return NoBooking();
    var doc = await Body(r) as JsonObject ?? new JsonObject();
    lock (st.Gate) { doc["passengerTravelDocumentKey"] = State.NewKey(8); var docs = p.Infant["travelDocuments"] as JsonArray ?? new JsonArray(); docs.Add(doc); p.Infant["travelDocuments"] = docs; }
    return BookingOk(b);
});

// Contacts: "P" is the primary contact.
// Contacts are kept in the reservation system's own shape whatever casing the app sent.
JsonObject Contact(string type, JsonNode n, JsonObject old = null)
{
    string v(params string[] path) => n.S(path);
    var name = n.G("name"); var addr = n.G("address");
    var phones = n.G("phoneNumbers")?.Items().Select(x => (JsonNode)new JsonObject { ["type"] = PhoneType(x.S("type")), ["number"] = x.S("number") }).ToArray();
    return new JsonObject
    {
        ["contactTypeCode"] = type,
        ["emailAddress"] = v("emailAddress") ?? old.S("emailAddress"), ["customerNumber"] = v("customerNumber") ?? old.S("customerNumber"), ["cultureCode"] = v("cultureCode") ?? old.S("cultureCode"),
        ["companyName"] = v("companyName") ?? old.S("companyName"), ["sourceOrganization"] = v("sourceOrganization") ?? old.S("sourceOrganization"), ["distributionOption"] = n.P("distributionOption")?.DeepClone() ?? 0, ["notificationPreference"] = n.P("notificationPreference")?.DeepClone() ?? 0,
        ["name"] = name == null ? old?["name"]?.DeepClone() : new JsonObject { ["first"] = name.S("first"), ["middle"] = name.S("middle"), ["last"] = name.S("last"), ["title"] = name.S("title"), ["suffix"] = name.S("suffix") },
        ["address"] = addr == null ? old?["address"]?.DeepClone() ?? new JsonObject { ["lineOne"] = null, ["lineTwo"] = null, ["lineThree"] = null, ["countryCode"] = null, ["provinceState"] = null, ["city"] = null, ["postalCode"] = null } : new JsonObject { ["lineOne"] = addr.S("lineOne"), ["lineTwo"] = addr.S("lineTwo"), ["lineThree"] = addr.S("lineThree"), ["countryCode"] = addr.S("countryCode"), ["provinceState"] = addr.S("provinceState"), ["city"] = addr.S("city"), ["postalCode"] = addr.S("postalCode") },
        ["phoneNumbers"] = phones == null ? old?["phoneNumbers"]?.DeepClone() ?? new JsonArray() : new JsonArray(phones)
    };
}
void PutContact(Booking b, string type, JsonNode n) => b.Contacts[type] = Contact(type, n);
app.MapGet("/api/nsk/{ver}/booking/contacts", (HttpRequest r) => Cart(r) is { } b ? Ok(Shapes.Booking(st, b)["contacts"]) : NoBooking());
app.MapGet("/api/nsk/{ver}/booking/contacts/{type}", (HttpRequest r, string type) => Cart(r) is { } b ? b.Contacts.GetValueOrDefault(type.Equals("primary", StringComparison.OrdinalIgnoreCase) ? "P" : type) is { } c ? Ok(c) : Err(404, "nsk:Contact:NotFound", "The booking has no such contact.") : NoBooking());
app.MapPost("/api/nsk/{ver}/booking/contacts", async (HttpRequest r) => { var b = Cart(r); if (b == null) return NoBooking(); var body = await Body(r); lock (st.Gate) PutContact(b, body.S("contactTypeCode") ?? "P", body); return BookingOk(b); });
app.MapMethods("/api/nsk/{ver}/booking/contacts/{type}", new[] { "PUT", "PATCH", "POST" }, async (HttpRequest r, string type) =>
{
    var b = Cart(r); if (b == null) return NoBooking();
    var body = await Body(r);
    lock (st.Gate)
    {
        type = type.Equals("primary", StringComparison.OrdinalIgnoreCase) ? "P" : type;
        b.Contacts[type] = Contact(type, body, r.Method == "PUT" ? null : b.Contacts.GetValueOrDefault(type));
    }
    return BookingOk(b);
});

// SSRs (bags, meals, services): available per segment and passenger, priced from the data file; the meals also per leg.
app.MapPost("/api/nsk/{ver}/booking/ssrs/availability", (HttpRequest r) =>
{
    var b = Cart(r); if (b == null) return NoBooking();
    // Every SSR is offered on every journey, segment and passenger with a fixed limit of 1 and 50
    // available, and none is inventory controlled. The price is the data file's amount converted
    // to the booking's currency.
    object Ssrs(BookedJourney j, string group = null) => st.Data["ssrs"].AsArray().Where(x => group == null || x.S("group") == group).Select(x => new
    {
        ssrCode = x.S("code"), name = x.S("name"), ssrType = x.S("group"), limitPerPassenger = 1, available = 50, feeCode = x.S("code"), inventoryControlled = false, seatDependent = false,
        passengersAvailability = b.Passengers.ToDictionary(p => p.Key, p => new { passengerKey = p.Key, ssrCode = x.S("code"), ssrKey = x.S("code") + "|" + p.Key + "|" + j.Flight.SegmentKey, price = st.Convert((decimal)(double)x["amount"], b.Currency) })
    }).ToList();
    object Details(Flight f) => new { origin = f.Origin, destination = f.Destination, departureDate = f.Departure.ToString("s"), identifier = Shapes.Identifier(f) };
    lock (st.Gate)
        return Ok(new
        {
            journeySsrs = b.Journeys.Select(j => new { journeyKey = j.Flight.Key, journeyDetails = Details(j.Flight), ssrs = Ssrs(j) }).ToList(),
            segmentSsrs = b.Journeys.Select(j => new { segmentKey = j.Flight.SegmentKey, segmentDetails = Details(j.Flight), ssrs = Ssrs(j) }).ToList(),
            legSsrs = b.Journeys.Select(j => new { legKey = j.Flight.LegKey, legDetails = Details(j.Flight), ssrs = Ssrs(j, "MEAL") }).ToList()
        });
});
IResult SellSsrs(Booking b, JsonNode body)
{
    var keys = body.G("keys")?.Items().ToList() ?? new List<JsonNode> { body };
    foreach (var k in keys)
    {
        var key = k.S("ssrKey") ?? k.S("key") ?? k.Str();
        var parts = key?.Split('|');
        if (parts == null || parts.Length < 3) return Err(400, "nsk:Ssr:InvalidKey", "The ssr key is not valid.");
        var ssr = st.Ssr(parts[0]); if (ssr == null) return Err(400, "nsk-server:SSRNotAvailable", "No such ssr.");
        int count = Math.Max(1, k.I("count", 1));
        for (int i = 0; i < count; i++)
            b.Ssrs.Add(new SsrItem { Key = key + "|" + State.NewKey(4), Code = parts[0], PaxKey = parts[1], SegmentKey = parts[2], Amount = (decimal)(double)ssr["amount"] });
    }
    return Ok(Shapes.Booking(st, b));
}
app.MapPost("/api/nsk/{ver}/booking/ssrs", async (HttpRequest r) => { var b = Cart(r); if (b == null) return NoBooking(); var body = await Body(r); lock (st.Gate) return SellSsrs(b, body); });
app.MapPost("/api/nsk/{ver}/booking/ssrs/{key}", async (HttpRequest r, string key) => { var b = Cart(r); if (b == null) return NoBooking(); var body = await Body(r); lock (st.Gate) return SellSsrs(b, new JsonObject { ["keys"] = new JsonArray(new JsonObject { ["ssrKey"] = key, ["count"] = body.I("count", 1) }) }); });
app.MapDelete("/api/nsk/{ver}/booking/ssrs/{key}", (HttpRequest r, string key) => { var b = Cart(r); if (b == null) return NoBooking(); lock (st.Gate) b.Ssrs.RemoveAll(x => x.Key == key || x.Key.StartsWith(key + "|")); return BookingOk(b); });
app.MapDelete("/api/nsk/{ver}/booking/ssrs", async (HttpRequest r) => { var b = Cart(r); if (b == null) return NoBooking(); var body = await Body(r); var keys = body.G("keys").Items().Select(k => k.S("ssrKey") ?? k.Str()).ToList(); lock (st.Gate) b.Ssrs.RemoveAll(x => keys.Any(k => x.Key == k || x.Key.StartsWith(k + "|"))); return BookingOk(b); });

// Seats.
Flight FlightFor(Booking b, string key) => b?.Journeys.Select(j => j.Flight).FirstOrDefault(f => key.StartsWith(f.Key)) ?? Flight.FromKey(key);
app.MapGet("/api/nsk/{ver}/booking/seatmaps/{kind}/{key}", (HttpRequest r, string key) =>
{
    var b = Cart(r); var f = FlightFor(b, key); if (f == null) return Err(404, "nsk:SeatMap:NotFound", "No such journey or segment.");
    lock (st.Gate) return Ok(new[] { Shapes.SeatMap(st, f, b) });
});
app.MapGet("/api/nsk/{ver}/seatmaps/{key}", (HttpRequest r, string key) => { var f = FlightFor(Cart(r), key); if (f == null) return Err(404, "nsk:SeatMap:NotFound", "No such leg."); lock (st.Gate) return Ok(new[] { Shapes.SeatMap(st, f, Cart(r)) }); });
IResult AssignSeat(Booking b, string paxKey, string unitKey)
{
    var i = unitKey.LastIndexOf('~'); if (i < 0) return Err(400, "nsk:Seat:InvalidKey", "The unit key is not valid.");
    var des = unitKey[(i + 1)..]; var f = FlightFor(b, unitKey[..i]);
    if (f == null || b.Passengers.All(p => p.Key != paxKey)) return Err(400, "nsk:Seat:InvalidKey", "The unit or passenger key is not valid.");
    if (st.SeatTaken(f.SegmentKey, des, b) || b.Seats.Any(kv => kv.Key != paxKey + "|" + f.SegmentKey && kv.Key.EndsWith("|" + f.SegmentKey) && kv.Value == des)) return Err(409, "nsk:Seat:Taken", "The seat is taken.");
    b.Seats[paxKey + "|" + f.SegmentKey] = des; b.FreeSeats.Remove(paxKey + "|" + f.SegmentKey);
    return Ok(Shapes.Booking(st, b));
}
app.MapMethods("/api/nsk/{ver}/booking/passengers/{paxKey}/seats/{unitKey}", new[] { "POST", "PUT" }, (HttpRequest r, string paxKey, string unitKey) => { var b = Cart(r); if (b == null) return NoBooking(); lock (st.Gate) return AssignSeat(b, paxKey, unitKey); });
app.MapDelete("/api/nsk/{ver}/booking/passengers/{paxKey}/seats/{unitKey}", (HttpRequest r, string paxKey, string unitKey) =>
{
    var b = Cart(r); if (b == null) return NoBooking();
    lock (st.Gate) foreach (var k in b.Seats.Where(kv => kv.Key.StartsWith(paxKey + "|") && unitKey.StartsWith(kv.Key[(paxKey.Length + 1)..^2])).Select(kv => kv.Key).ToList()) b.Seats.Remove(k);
    return BookingOk(b);
});
/// Auto-assign: the first free seats from the back, one per passenger without one, on the given journey or segment (or all).
IResult AutoAssign(Booking b, string key, bool free = false)
{
    foreach (var j in b.Journeys.Where(j => key == null || key.StartsWith(j.Flight.Key) || j.Flight.SegmentKey == key))
        foreach (var p in b.Passengers.Where(p => !b.Seats.ContainsKey(p.Key + "|" + j.Flight.SegmentKey)))
            for (int row = 30; row >= 3; row--)
            {
                // Rows 30 down to 3 and State.Columns form a fixed cabin, not one read from the
                // flight's seat map. A passenger for whom none of those rows has a free seat is
                // left without one, and no error is returned.
                var col = State.Columns.FirstOrDefault(c => !st.SeatTaken(j.Flight.SegmentKey, row + c.ToString(), b) && !b.Seats.Any(kv => kv.Key.EndsWith("|" + j.Flight.SegmentKey) && kv.Value == row + c.ToString()));
                if (col != default) { b.Seats[p.Key + "|" + j.Flight.SegmentKey] = row + col.ToString(); if (free) b.FreeSeats.Add(p.Key + "|" + j.Flight.SegmentKey); break; }
            }
    return Ok(Shapes.Booking(st, b));
}
// The path names the primary passenger (seated first, the others near), then optionally the journey or segment; seats given
// without a choice are not charged, as at check-in.
app.MapPost("/api/nsk/{ver}/booking/seats/auto/{paxKey}", (HttpRequest r) => { var b = Cart(r); if (b == null) return NoBooking(); lock (st.Gate) return AutoAssign(b, null, free: true); });
app.MapPost("/api/nsk/{ver}/booking/seats/auto/{paxKey}/{kind}/{key}", (HttpRequest r, string key) => { var b = Cart(r); if (b == null) return NoBooking(); lock (st.Gate) return AutoAssign(b, key, free: true); });
app.MapPost("/api/nsk/{ver}/booking/seats/auto", (HttpRequest r) => { var b = Cart(r); if (b == null) return NoBooking(); lock (st.Gate) return AutoAssign(b, null); });

// Payments: every payment starts Pending and the stand-in gateway leaves it unpaid; only the test-only call below approves one.
// The payments list gives each status as the reservation system's number (0 none, 2 pending, 3 received, 4 approved, 5 declined), which the app's payment list compares.
app.MapGet("/api/nsk/{ver}/booking/payments", (HttpRequest r) => Cart(r) is { } b ? Ok(b.Payments.Select(p => { var n = Shapes.Payment(p); n["status"] = p.Status switch { "Pending" => 2, "Received" => 3, "Approved" => 4, "Declined" => 5, _ => 0 }; return n; })) : NoBooking());
app.MapGet("/api/nsk/{ver}/booking/payments/available", (HttpRequest r) => Cart(r) is { } b ? Ok(PaymentMethods()) : NoBooking());
// Refunds are never allowed, and the list of refund methods is always empty.
app.MapGet("/api/nsk/{ver}/booking/payments/refunds", (HttpRequest r) => Cart(r) is { } b ? Ok(new { refundsAllowed = false, paymentMethods = new object[0] }) : NoBooking());
app.MapGet("/api/nsk/{ver}/booking/payments/{method}/dcc", (HttpRequest r, string method) => Cart(r) is { } b ? Err(404, "nsk:Dcc:NotOffered", "Currency conversion is not offered for " + method + ".") : NoBooking());
app.MapGet("/api/nsk/{ver}/booking/payments/fees/{feeCode}", (HttpRequest r, string feeCode) =>
{
    var b = Cart(r); if (b == null) return NoBooking();
    var f = st.Data["fees"].AsArray().FirstOrDefault(x => x.S("code").Equals(feeCode, StringComparison.OrdinalIgnoreCase));
    if (f == null) return Err(404, "nsk:Fee:NotFound", "No such fee.");
    var amount = st.Convert((decimal)(double)f["amount"], b.Currency);
    return Ok(new { feeAmount = amount, passengerFees = new[] { new { key = "FEE" + feeCode.ToUpperInvariant(), code = feeCode.ToUpperInvariant(), type = 6, serviceCharges = new[] { Shapes.ServiceCharge(6, feeCode.ToUpperInvariant(), amount, b.Currency) } } } });
});
IResult AddPayment(HttpRequest r, Booking b, JsonNode body, string gateway)
{
    var due = Shapes.Totals(st, b).total - b.Payments.Where(p => p.Status is "Approved" or "Pending").Sum(p => p.Amount);
    decimal.TryParse(body.S("amount") ?? body.S("paymentAmount"), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var amount);
    if (amount <= 0) amount = due;
    if (amount <= 0) return Err(400, "nsk:Payment:ValidationError", "Nothing is due on the booking.");
    var key = State.NewKey(12);
    var pay = new Payment { Key = key, RedirectUrl = $"{r.Scheme}://{r.Host}/gateway/pay/{key}", Method = body.S("paymentMethodCode") ?? body.S("code") ?? "EXT", Currency = body.S("currencyCode") ?? b.Currency, Amount = amount, Status = "Pending", Created = DateTime.UtcNow, Fields = body.G("paymentFields") ?? new JsonObject(), Gateway = gateway };
    if (st.GatewayStatus.TryGetValue(pay.Key, out var set) || (b.RecordLocator != null && st.GatewayStatus.TryGetValue(b.RecordLocator, out set))) pay.Status = set;
    b.Payments.Add(pay);
    return Ok(new { paymentKey = pay.Key, status = pay.Status, amount = pay.Amount, currencyCode = pay.Currency, redirectUrl = (string)null, booking = Shapes.Booking(st, b) }, 201);
}
app.MapPost("/api/nsk/{ver}/booking/payments", async (HttpRequest r) => { var b = Cart(r); if (b == null) return NoBooking(); var body = await Body(r); lock (st.Gate) return AddPayment(r, b, body, "nsk"); });
app.MapPost("/api/nsk/{ver}/booking/payments/{**kind}", async (HttpRequest r, string kind) => { var b = Cart(r); if (b == null) return NoBooking(); var body = await Body(r); lock (st.Gate) return AddPayment(r, b, body, kind); });
app.MapDelete("/api/nsk/{ver}/booking/payments/{key}", (HttpRequest r, string key) => { var b = Cart(r); if (b == null) return NoBooking(); lock (st.Gate) b.Payments.RemoveAll(p => p.Key == key && p.Status != "Approved"); return BookingOk(b); });

/// Payment methods keyed by code, all external accounts (type 0) whose page the gateway stand-in serves.
Dictionary<string, object> PaymentMethods()
{
    object Field(string code, string name, int min, int max, string type) => new { paymentMethodFieldCode = code, name, valueMinLength = min, valueMaxLength = max, valueType = type, requiredType = 1, persistData = false };
    return st.Data["paymentGateways"].AsArray().SelectMany(g => g["methods"].AsArray().Select(m => (type: (string)m[2], code: (string)m[0], name: (string)m[1])))
        .ToDictionary(x => x.code, x => (object)new
        {
            paymentMethodCode = x.code, name = x.name, allowed = true, inActive = false, paymentMethodType = 0, feeCode = "CONV", maxInstallments = 1, allowZeroAmount = false, dccType = 0, paymentRefundType = 0, refundCurrencyControl = 0, restrictionHours = 0,
            paymentMethodFields = x.type == "CreditDebit"
                ? new Dictionary<string, object> { ["ACCTNO"] = Field("ACCTNO", "Card number", 13, 19, "Numeric"), ["EXPDAT"] = Field("EXPDAT", "Expiry", 4, 7, "Date"), ["CC::VerificationCode"] = Field("CC::VerificationCode", "CVV", 3, 4, "Numeric"), ["CC::AccountHolderName"] = Field("CC::AccountHolderName", "Name on card", 1, 64, "Text") }
                : new Dictionary<string, object>()
        });
}

// Test-only: a test sets what the gateway says about a payment (by payment key or record locator): Approved, Declined or Pending.
app.MapPost("/test/gateway/{key}", (string key, HttpRequest r) =>
{
    var status = Q(r, "status") ?? "Approved";
    lock (st.Gate)
    {
        st.GatewayStatus[key] = status;
        foreach (var b in st.Bookings.Values.Concat(st.Sessions.Values.Select(s => s.Booking)).Where(b => b != null).Distinct())
            foreach (var p in b.Payments.Where(p => p.Key == key || b.RecordLocator == key)) p.Status = status;
        foreach (var b in st.Bookings.Values.Where(b => b.RecordLocator == key || b.Payments.Any(p => p.Key == key)))
            b.Status = Shapes.Totals(st, b).total <= b.Payments.Where(p => p.Status is "Approved" or "Received").Sum(p => p.Amount) ? "Confirmed" : "Hold";
    }
    return Ok(new { key, status });
});

// The gateway's payment page the app opens: it shows the payment and takes no money; the payment stays as the gateway last said (Pending unless a test set it).
app.MapMethods("/gateway/pay/{key}", new[] { "GET", "POST" }, (string key) =>
{
    lock (st.Gate)
    {
        var p = st.Bookings.Values.Concat(st.Sessions.Values.Select(s => s.Booking)).Where(b => b != null).SelectMany(b => b.Payments).FirstOrDefault(x => x.Key == key);
        if (p == null) return Results.NotFound();
        var paid = p.Status is "Approved" or "Received";
        return Results.Content($"<html><body><h1>Payment {key}</h1><p>{p.Amount} {p.Currency}</p><p id=\"status\">{(paid ? "PAID" : "UNPAID")}</p></body></html>", "text/html");
    }
});

// Cabin upgrade: a Saver or Flexi journey can move to Business (class B) for the fare difference; a downgrade goes back to Saver.
app.MapGet("/api/nsk/{ver}/trip/upgrade", (HttpRequest r) =>
{
    var b = Cart(r); if (b == null) return NoBooking();
    lock (st.Gate)
        return Ok(b.Journeys.Where(j => j.ProductClass != "BU").Select(j => new
        {
            segmentKey = j.Flight.SegmentKey, journeyKey = j.Flight.Key, designator = Shapes.Designator(j.Flight), identifier = Shapes.Identifier(j.Flight), classOfService = j.ProductClass[..1],
            departureStation = j.Flight.Origin, arrivalStation = j.Flight.Destination, departureTime = j.Flight.Departure.ToString("s"),
            upgrades = new[] { new { upgradeKey = j.Flight.SegmentKey + "!BU", classOfService = "B", upgradeClassOfService = "B", productClass = "BU", available = st.SeatsLeft(j.Flight, "BU"),
                fee = new { serviceCharges = new[] { new { amount = b.Passengers.Sum(p => st.Convert(st.FareAmount(j.Flight, "BU", p.Type) - st.FareAmount(j.Flight, j.ProductClass, p.Type), b.Currency)), currencyCode = b.Currency, type = "ServiceCharge" } } } } }
        }).ToList());
});
app.MapPost("/api/nsk/{ver}/trip/upgrade", async (HttpRequest r) =>
{
    var b = Cart(r); if (b == null) return NoBooking();
    var keys = (await Body(r)).G("upgradeKeys").Items().Select(k => k.Str()).ToList();
    lock (st.Gate)
        foreach (var k in keys)
        {
            var j = b.Journeys.FirstOrDefault(x => k.StartsWith(x.Flight.SegmentKey + "!"));
            if (j == null || st.SeatsLeft(j.Flight, "BU") <= 0) return Err(400, "nsk-server:ClassNotAvailable", "The upgrade is not available.");
            j.ProductClass = "BU"; j.FareKey = Shapes.FareKey(j.Flight, "BU");
        }
    return BookingOk(b);
});
app.MapPost("/api/nsk/{ver}/trip/downgrade", async (HttpRequest r) =>
{
    var b = Cart(r); if (b == null) return NoBooking();
    var keys = (await Body(r)).G("segmentKeys").Items().Select(k => k.Str()).ToList();
    lock (st.Gate) foreach (var j in b.Journeys.Where(x => keys.Contains(x.Flight.SegmentKey))) { j.ProductClass = "EC"; j.FareKey = Shapes.FareKey(j.Flight, "EC"); }
    return BookingOk(b);
});

// Promotion: a code may be set on the session's booking in state before anything is sold (the search page applies it, the sell keeps it).
app.MapPost("/api/nsk/{ver}/booking/promotion", async (HttpRequest r) => { var s = Need(r); if (s == null) return NoSession(); var body = await Body(r); if (Promo(body.S("promotionCode")) == null) return Err(400, "nsk-server:PromotionNotFound", "No such promotion."); Booking b; lock (st.Gate) (b = s.Booking ??= new Booking { Owner = s.Member }).PromoCode = body.S("promotionCode"); return BookingOk(b); });
app.MapDelete("/api/nsk/{ver}/booking/promotion", (HttpRequest r) => { var b = Cart(r); if (b == null) return NoBooking(); lock (st.Gate) b.PromoCode = null; return BookingOk(b); });

// Add-ons: travel insurance quoted per passenger from the data file, sold into the booking as an add-on with its charge.
app.MapGet("/api/nsk/{ver}/booking/add/ons/insurance", (HttpRequest r) =>
{
    var b = Cart(r); if (b == null || b.Journeys.Count == 0) return NoBooking();
    // Insurance costs one data-file amount times the number of journeys, the same for each
    // passenger. With two journeys and an amount of 200, each passenger's quote is 400 before
    // conversion.
    var ins = st.Data["insurance"]; var price = (double)st.Convert((decimal)(double)ins["amount"] * b.Journeys.Count, b.Currency);
    var first = b.Journeys[0].Flight; var last = b.Journeys[^1].Flight;
    return Ok(b.Passengers.Select(p => new
    {
        productKey = ins.S("code") + "|" + p.Key, isGroup = false, isPreferred = true, isNew = true, cultureCode = Q(r, "cultureCode") ?? st.Data.S("cultureCode"), vendorCode = ins.S("vendorCode"),
        descriptions = new { name = ins.S("name") }, amounts = new { minPrice = price, maxPrice = price, displayPrice = price }, origin = first.Origin, destination = last.Destination,
        beginDate = first.Departure.ToString("s"), endDate = last.Arrival.ToString("s"),
        participants = new[] { new { passengerKey = p.Key, participantTypeCode = p.Type, isPrimary = true, dateOfBirth = p.Dob?.ToString("s") } },
        productVariations = new[] { new { productVariationKey = ins.S("code"), descriptions = new { name = ins.S("name") }, catalog = new[] { new { catalogKey = ins.S("code") + "|" + p.Key + "|C", code = ins.S("code"), amounts = new { basePrice = price, estimatedPrice = price, listingPrice = price } } } } }
    }).ToList());
});
app.MapPost("/api/nsk/{ver}/booking/add/ons/insurance", async (HttpRequest r) =>
{
    var b = Cart(r); if (b == null) return NoBooking();
    var body = await Body(r); var ins = st.Data["insurance"];
    var paxKey = body.S("primaryPassengerKey") ?? body.S("productKey")?.Split('|').Last();
    if (b.Passengers.All(p => p.Key != paxKey)) return Err(400, "nsk:AddOn:InvalidKey", "No such passenger for the insurance.");
    lock (st.Gate)
    {
        var key = State.NewKey(10);
        var amount = st.Convert((decimal)(double)ins["amount"] * b.Journeys.Count, b.Currency);
        b.AddOns[key] = new JsonObject { ["addOnKey"] = key, ["type"] = 1, ["reference"] = paxKey, ["cultureCode"] = body.S("cultureCode"), ["paymentRequired"] = true, ["amount"] = amount,
            ["charges"] = new JsonArray(new JsonObject { ["code"] = ins.S("code"), ["amount"] = amount, ["currencyCode"] = b.Currency, ["type"] = 0 }) };
    }
    return Ok(null, 201);
});
app.MapGet("/api/nsk/{ver}/booking/addons", (HttpRequest r) => Cart(r) is { } b ? Ok(Shapes.Booking(st, b)["addOns"]) : NoBooking());
app.MapGet("/api/nsk/{ver}/booking/addons/{key}", (HttpRequest r, string key) => Cart(r)?.AddOns.GetValueOrDefault(key) is { } a ? Ok(a) : Err(404, "nsk:AddOn:NotFound", "No such add-on."));
// Booking credit exists only for cancelled bookings: the data file's credit files, kept as cancelled bookings whose contact
// receives the code the app asks for; vouchers come from the data file too. Paying from either takes the amount off its
// balance at once; the payment is pending on the booking until it commits, which collects it. Currency conversion is not offered.
JsonNode Voucher(string reference) => st.Data["vouchers"]?.AsArray().FirstOrDefault(v => string.Equals(v.S("reference"), reference?.Trim(), StringComparison.OrdinalIgnoreCase));
JsonNode CreditFile(string rl, string last, string email) { lock (st.Gate) return Find(rl, last, email) == null ? null : st.Data["creditFiles"]?.AsArray().FirstOrDefault(c => string.Equals(c.S("recordLocator"), rl.Trim(), StringComparison.OrdinalIgnoreCase)); }
foreach (var c in st.Data["creditFiles"]?.AsArray() ?? new JsonArray())
{
    var cb = new Booking { RecordLocator = c.S("recordLocator"), Currency = c.S("currency"), Status = "Cancelled" };
    cb.Passengers.Add(new Pax { Key = "P0" + State.NewKey(4), Title = c.S("title"), First = c.S("first"), Last = c.S("last") });
    PutContact(cb, "P", new JsonObject { ["emailAddress"] = c.S("email"), ["name"] = new JsonObject { ["first"] = c.S("first"), ["last"] = c.S("last") }, ["phoneNumbers"] = new JsonArray(new JsonObject { ["type"] = "Home", ["number"] = c.S("phone") }) });
    st.Bookings[cb.RecordLocator] = cb;
}
IResult PayFrom(HttpRequest r, JsonNode fund, JsonNode body, string method)
{
    var b = Cart(r); if (b == null) return NoBooking();
    decimal.TryParse(body.S("amount"), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var amount);
    lock (st.Gate)
    {
        var left = (decimal)fund["amount"];
        if (amount <= 0 || amount > left || body.S("currencyCode") != fund.S("currency") || fund.S("currency") != b.Currency) return Err(400, "nsk:Payment:ValidationError", $"The amount or currency is not one the {(method == "VO" ? "voucher" : "credit file")} can pay.");
        fund["amount"] = left - amount;
        b.Payments.Add(new Payment { Key = State.NewKey(12), Method = method, Currency = b.Currency, Amount = amount, Status = "Pending", Created = DateTime.UtcNow, Fields = new JsonObject(), Gateway = method });
        return BookingOk(b);
    }
}
app.MapGet("/api/nsk/{ver}/booking/payments/booking/credit", (HttpRequest r) => CreditFile(Q(r, "recordLocator"), Q(r, "lastName"), Q(r, "emailAddress")) is { } c
    ? Ok(new { accountReference = c.S("recordLocator"), currencyCode = c.S("currency"), amount = (decimal)c["amount"], foreignAmount = (decimal)c["amount"], foreignCurrencyCode = c.S("currency") }) : Err(404, "nsk:Credit:NotFound", "The booking holds no credit."));
app.MapPost("/api/nsk/{ver}/booking/payments/booking/credit", async (HttpRequest r) => { var body = await Body(r); var v = body.G("validation"); return CreditFile(v.S("recordLocator"), v.S("lastName"), v.S("emailAddress")) is { } c ? PayFrom(r, c, body.G("request"), "CF") : Err(404, "nsk:Credit:NotFound", "The booking holds no credit."); });
app.MapPost("/api/nsk/{ver}/booking/payments/dcc/{dccKey}", () => Err(404, "nsk:Dcc:NotOffered", "Currency conversion is not offered."));
app.MapGet("/api/nsk/{ver}/booking/payments/voucher", (HttpRequest r) => { lock (st.Gate) return Voucher(Q(r, "referenceCode")) is { } v
    ? Ok(new { voucherKey = v.S("reference"), reference = v.S("reference"), currencyCode = v.S("currency"), amount = (decimal)v["amount"], available = (decimal)v["amount"], redeemableAmount = (decimal)v["amount"], status = "Available" })
    : Err(404, "nsk:Voucher:NotFound", "No voucher has the reference " + (Q(r, "referenceCode") ?? "given") + "."); });
app.MapPost("/api/nsk/{ver}/booking/payments/voucher", async (HttpRequest r) => { var body = await Body(r); return Voucher(body.S("referenceCode")) is { } v ? PayFrom(r, v, body, "VO") : Err(404, "nsk:Voucher:NotFound", "No voucher has the reference " + (body.S("referenceCode") ?? "given") + "."); });
app.MapDelete("/api/nsk/{ver}/booking/addons/{key}", (HttpRequest r, string key) => { var b = Cart(r); if (b == null) return NoBooking(); lock (st.Gate) b.AddOns.Remove(key); return BookingOk(b); });

// Comments.
app.MapPost("/api/nsk/{ver}/bookings/{rl}/comments", async (string rl, HttpRequest r) =>
{
    var body = await Body(r);
    lock (st.Gate)
    {
        if (!st.Bookings.TryGetValue(rl, out var b)) return Err(404, "nsk:Booking:NotFound", "No such booking.");
        foreach (var c in body is JsonArray ? body.Items() : body.G("comments")?.Items() ?? new[] { body }) b.Comments.Add(new JsonObject { ["text"] = c.S("text"), ["type"] = c.S("type") ?? "Default", ["createdDate"] = DateTime.UtcNow.ToString("s") });
        return Ok(null, 201);
    }
});

// ---------------------------------------------------------------- (3) retrieve, check in, boarding passes, flight status and schedule

// An approved payment is settled (Received) once its committed booking is loaded again; the paying session still sees it Approved.
Booking Settle(Booking b)
{
    if (b?.RecordLocator != null) foreach (var p in b.Payments.Where(p => p.Status == "Approved")) p.Status = "Received";
    return b;
}
Booking Find(string rl, string last, string email)
{
    if (string.IsNullOrEmpty(rl) || !st.Bookings.TryGetValue(rl.Trim(), out var b)) return null;
    bool nameOk = !string.IsNullOrEmpty(last) && (b.Passengers.Any(p => string.Equals(p.Last, last.Trim(), StringComparison.OrdinalIgnoreCase))
        || b.Contacts.Values.Any(c => string.Equals(c.S("name", "last"), last.Trim(), StringComparison.OrdinalIgnoreCase)));
    bool mailOk = !string.IsNullOrEmpty(email) && b.Contacts.Values.Any(c => string.Equals(c.S("emailAddress"), email.Trim(), StringComparison.OrdinalIgnoreCase));
    return nameOk || mailOk ? b : null;
}
IResult Retrieve(HttpRequest r, bool intoSession)
{
    var rl = Q(r, "RecordLocator"); var last = Q(r, "LastName"); var email = Q(r, "EmailAddress") ?? Q(r, "Email");
    lock (st.Gate)
    {
        var b = Find(rl, last, email);
        var origin = Q(r, "origin");
        if (b != null && !string.IsNullOrEmpty(origin) && !b.Journeys.Any(j => j.Flight.Origin.Equals(origin, StringComparison.OrdinalIgnoreCase))) b = null;
        var m = st.MemberOf(r);
        if (b == null && m != null && rl != null && st.Bookings.TryGetValue(rl, out var own) && own.Owner == m.Username) b = own;
        if (b == null) return Err(400, "nsk:Booking:GeneralRestriction", "No booking matches the record locator and name or email.");
        Settle(b);
        if (intoSession && st.SessionOf(r) is { } s) s.Booking = b.Copy();
        return Ok(Shapes.Booking(st, b));
    }
}
app.MapGet("/api/nsk/{ver}/booking/retrieve", (HttpRequest r) => Retrieve(r, true));
app.MapGet("/api/nsk/{ver}/booking/retrieve/{**path}", (HttpRequest r, string path) =>
{
    lock (st.Gate)
    {
        var s = st.SessionOf(r); var m = st.MemberOf(r); var rl = path.Split('/').Last();
        if (!st.Bookings.TryGetValue(rl, out var b) || (m == null || !MemberBookings(m).Contains(b)) && s?.Booking?.Key != b.Key) return Err(404, "nsk:Booking:NotFound", "No such booking for this session.");
        s.Booking = Settle(b).Copy(); return Ok(Shapes.Booking(st, b));
    }
});
app.MapGet("/api/nsk/{ver}/bookings", (HttpRequest r) => Retrieve(r, false));
app.MapGet("/api/nsk/{ver}/bookings/{rl}", (HttpRequest r, string rl) => { lock (st.Gate) { var b = Find(rl, Q(r, "LastName"), Q(r, "EmailAddress")); return b == null ? Err(404, "nsk:Booking:NotFound", "No such booking.") : Ok(Shapes.Booking(st, b)); } });

bool CheckInOpen(Flight f, out string why)
{
    var toGo = st.ToUtc(f.Origin, f.Departure) - DateTime.UtcNow;
    why = toGo > TimeSpan.FromHours(48) ? "Check-in opens 48 hours before departure." : toGo < TimeSpan.FromMinutes(60) ? "Check-in closed 60 minutes before departure." : null;
    return why == null;
}
object CheckInStatus(Booking b, BookedJourney j)
{
    CheckInOpen(j.Flight, out var why);
    return new
    {
        isValid = why == null && b.Status == "Confirmed", journeyKey = j.Flight.Key, segmentKey = j.Flight.SegmentKey, reason = b.Status != "Confirmed" ? "The booking is not paid." : why,
        passengers = b.Passengers.ToDictionary(p => p.Key, p => new
        {
            passengerKey = p.Key, isValid = why == null && b.Status == "Confirmed", checkedIn = b.CheckedIn.Contains(p.Key + "|" + j.Flight.SegmentKey),
            documentRequirements = new { isValid = true, missingDocuments = new object[0] }, addressRequirements = new { isValid = true }, restrictions = new object[0], missingSsrs = new object[0]
        }),
        governmentProgramRequirements = new { }, restrictions = why == null ? new string[0] : new[] { why }
    };
}
BookedJourney JourneyOf(Booking b, string key) => b?.Journeys.FirstOrDefault(j => j.Flight.Key == key || j.Flight.SegmentKey == key || key.StartsWith(j.Flight.Key));
app.MapGet("/api/nsk/{ver}/booking/checkin/{kind}/{key}/{what}", (HttpRequest r, string key) => { var b = Cart(r); var j = JourneyOf(b, key); if (j == null) return NoBooking(); lock (st.Gate) return Ok(CheckInStatus(b, j)); });
app.MapGet("/api/nsk/{ver}/booking/checkin/{kind}/{key}", (HttpRequest r, string key) => { var b = Cart(r); var j = JourneyOf(b, key); if (j == null) return NoBooking(); lock (st.Gate) return Ok(CheckInStatus(b, j)); });
app.MapGet("/api/nsk/{ver}/bookings/checkin/{rl}/{kind}/{key}/status", (HttpRequest r, string rl, string key) => { lock (st.Gate) { st.Bookings.TryGetValue(rl, out var b); var j = JourneyOf(b, key); return j == null ? Err(404, "nsk:Booking:NotFound", "No such booking.") : Ok(CheckInStatus(b, j)); } });
IResult CheckIn(Booking b, string key, JsonNode body)
{
    var js = key == null ? b.Journeys : b.Journeys.Where(j => j.Flight.Key == key || j.Flight.SegmentKey == key).ToList();
    if (js.Count == 0) return Err(404, "nsk:CheckIn:NotFound", "No such journey.");
    if (b.Status != "Confirmed") return Err(400, "nsk:Checkin:Invalid", "The booking is not paid.");
    var keys = body.G("passengers")?.Items().Select(p => p.S("passengerKey") ?? p.Str()).Where(k => k != null).ToList();
    foreach (var j in js)
    {
        if (!CheckInOpen(j.Flight, out var why)) return Err(400, "nsk:Checkin:Invalid", why);
        AutoAssign(b, j.Flight.Key, free: true);
        foreach (var p in b.Passengers.Where(p => keys == null || keys.Count == 0 || keys.Contains(p.Key))) b.CheckedIn.Add(p.Key + "|" + j.Flight.SegmentKey);
    }
    KeepCheckIn(b);
    return Ok(Shapes.Booking(st, b), 201);
}
// Check-in is committed at once, as the reservation system does: the stored booking takes the session copy's check-ins and the seats they gave.
void KeepCheckIn(Booking b)
{
    if (b.RecordLocator == null || !st.Bookings.TryGetValue(b.RecordLocator, out var kept) || kept == b) return;
    kept.CheckedIn = new(b.CheckedIn);
    foreach (var k in b.FreeSeats.Where(b.Seats.ContainsKey)) { kept.Seats[k] = b.Seats[k]; kept.FreeSeats.Add(k); }
}
app.MapPost("/api/nsk/{ver}/booking/checkin/{kind}/{key}", async (HttpRequest r, string key) => { var b = Cart(r); if (b == null) return NoBooking(); var body = await Body(r); lock (st.Gate) return CheckIn(b, key, body); });
app.MapPost("/api/nsk/{ver}/booking/checkin", async (HttpRequest r) => { var b = Cart(r); if (b == null) return NoBooking(); var body = await Body(r); lock (st.Gate) return CheckIn(b, null, body); });
app.MapDelete("/api/nsk/{ver}/booking/checkin/{kind}/{key}", (HttpRequest r, string key) => { var b = Cart(r); if (b == null) return NoBooking(); lock (st.Gate) { b.CheckedIn.RemoveWhere(k => k.EndsWith("|" + key) || k.Contains("|" + key)); KeepCheckIn(b); } return BookingOk(b); });

object BoardingPasses(Booking b, string key, IEnumerable<string> paxKeys)
{
    var js = b.Journeys.Where(j => key == null || j.Flight.Key == key || j.Flight.SegmentKey == key).ToList();
    var list = js.SelectMany(j => b.Passengers.Where(p => (paxKeys == null || !paxKeys.Any() || paxKeys.Contains(p.Key)) && b.CheckedIn.Contains(p.Key + "|" + j.Flight.SegmentKey)).Select(p => Shapes.BoardingPass(st, b, j, p))).ToList();
    return new { recordLocator = b.RecordLocator, currencyCode = b.Currency, contactPhoneNumber = b.Contacts.GetValueOrDefault("P")?.G("phoneNumbers")?.Items().FirstOrDefault().S("number"), boardingPasses = list };
}
app.MapMethods("/api/nsk/{ver}/booking/boardingpasses/{kind}/{key}", new[] { "GET", "POST" }, async (HttpRequest r, string key) =>
{
    var b = Cart(r); if (b == null) return NoBooking();
    var body = r.Method == "POST" ? await Body(r) : null;
    lock (st.Gate)
    {
        var bp = BoardingPasses(b, key, body.G("passengerKeys")?.Items().Select(x => x.Str()).ToList());
        return ((dynamic)bp).boardingPasses.Count == 0 ? Err(400, "nsk:Segment:CheckedInNotFound", "No passenger is checked in on this journey.") : Ok(bp);
    }
});

// Flight status and schedule come from the same generated schedule.
Web("/api/v1/flightstatus", (HttpRequest r) =>
{
    DateTime.TryParse(Q(r, "BeginDate") ?? Q(r, "departureDate"), out var date); if (date == default) date = DateTime.UtcNow.Date;
    var o = Q(r, "OriginStations"); var d = Q(r, "DestinationStations"); var num = Q(r, "identifier")?.Trim();
    var flights = (o != null && d != null ? st.Schedule(o, d, date) : st.Markets().SelectMany(m => st.Schedule(m.o, m.d, date)))
        .Where(f => string.IsNullOrEmpty(num) || f.Number == new string(num.Where(char.IsDigit).ToArray())).ToList();
    if (flights.Count == 0) return Err(404, "FlightStatus:NotFound", "No flight matches.");
    return Ok(flights.Select(f =>
    {
        dynamic ops = Shapes.FlightOps(st, f);
        string status = ops.status switch { "Arrived" => "ARRIVED", "Departed" => "DEPARTED", "Delayed" => "DELAYED", _ => "ON TIME" };
        var des = Shapes.Designator(f); var fd = f.Carrier + " " + f.Number;
        DateTime etd = DateTime.Parse(ops.departureTimes.estimated), eta = DateTime.Parse(ops.arrivalTimes.estimated);
        var leg = new { arrival = f.Arrival.ToString("s"), departure = f.Departure.ToString("s"), destination = f.Destination, origin = f.Origin, status, flightDesignator = fd,
            STD = f.Departure.ToString("s"), ETD = etd.ToString("s"), ATD = ops.actualOffBlockTime, STA = f.Arrival.ToString("s"), ETA = eta.ToString("s"), ATA = ops.actualOnBlockTime };
        return new { designator = des, flightDesignator = fd, stops = 0, flightType = 1, duration = (st.ToUtc(f.Destination, f.Arrival) - st.ToUtc(f.Origin, f.Departure)).ToString(@"h\:mm"), segments = new[] { new { designator = des, legs = new[] { leg } } } };
    }).ToList());
});
Web("/api/v1/GetflightSchedules", (HttpRequest r) =>
{
    // The schedule screen names the stations as it shows them (their short names); codes are taken too.
    string Code(string x) => st.Data["stations"].AsArray().FirstOrDefault(s => string.Equals(s.S("shortName"), x, StringComparison.OrdinalIgnoreCase))?.S("code") ?? x;
    var o = Code(Q(r, "origin")); var d = Code(Q(r, "destination"));
    if (o == null || d == null || !st.Serves(o, d)) return Err(404, "Schedule:NotFound", "The route is not flown.");
    var today = DateTime.UtcNow.Date;
    int id = 0;
    // Each row is a flight of today's generated schedule. Every row claims daily operation
    // ("1234567") and validity from today to 180 days on, and no connections are given.
    return Ok(st.Schedule(o, d, today).Select(f => new
    {
        Id = ++id, Origin = f.Origin, Destination = f.Destination, FlightNumber = f.Carrier + " " + f.Number, DepartureTime = f.Departure.ToString("HH:mm"), ArrivalTime = f.Arrival.ToString("HH:mm"),
        FlightTime = (st.ToUtc(f.Destination, f.Arrival) - st.ToUtc(f.Origin, f.Departure)).ToString(@"hh\:mm"), Routing = f.Origin + "-" + f.Destination, DaysOfOperations = "1234567",
        ConnectionFlightNo = "", EffectiveFrom = today.ToString("yyyy-MM-dd"), EffectiveTo = today.AddDays(180).ToString("yyyy-MM-dd"), AirportCode = f.Origin
    }));
});
// Trip information: the day's inventory (journeys with their leg keys) and the status of one leg, both from the generated schedule.
app.MapMethods("/api/nsk/{ver}/trip/info/{**rest}", new[] { "GET", "POST" }, async (HttpRequest r, string rest) =>
{
    var body = r.Method == "POST" ? await Body(r) : null;
    string P(string n) => Q(r, "request." + n) ?? Q(r, n) ?? body.S(n);
    var f = Flight.FromKey(rest?.Split('/').FirstOrDefault(x => x.Contains('~')));
    if (f != null)
    {
        dynamic ops = Shapes.FlightOps(st, f);
        // The baggage belt is derived from the flight number: 1 plus the sum of its character
        // codes mod 8. For "101", the codes 49+48+49 make 146, 146 mod 8 is 2, and the belt is 3.
        return Ok(new
        {
            identifier = Shapes.Identifier(f), travelOperationTimes = ops, originGate = ops.departureGate, destinationGate = new { estimatedGate = "", actualGate = "" },
            originNote = "", destinationNote = "", departureStatus = ops.departureStatus, arrivalStatus = ops.arrivalStatus, status = ops.status, baggageClaim = "" + (1 + f.Number.Sum(c => c) % 8), tailNumber = ops.tailNumber
        });
    }
    DateTime.TryParse(P("beginDate") ?? P("Date"), out var date); if (date == default) date = DateTime.UtcNow.Date;
    var o = P("origin"); var d = P("destination"); var num = P("identifier");
    var flights = (o != null && d != null ? st.Schedule(o, d, date) : st.Markets().SelectMany(m => st.Schedule(m.o, m.d, date))).Where(x => string.IsNullOrEmpty(num) || x.Number == new string(num.Where(char.IsDigit).ToArray())).ToList();
    if (flights.Count == 0) return Err(404, "nsk:Trip:NotFound", "No flight matches.");
    return Ok(new[] { new { date = date.ToString("s"), journeys = flights.Select(x => new { blockAllActivities = false, notForGeneralUse = false, designator = Shapes.Designator(x),
        segments = new[] { new { identifier = Shapes.Identifier(x), designator = Shapes.Designator(x), legs = new[] { new { designator = Shapes.Designator(x), key = x.LegKey } } } } }).ToList() } });
});

// GraphQL: each operation of the posted document ("query|mutation name { field(args) ... }") is run on the session's booking;
// the answer holds data.<field> and data.<operation name>.<field>, as the services read one or the other.
JsonNode KeyValues(JsonNode n) => n is JsonObject o ? new JsonArray(o.Select(kv => (JsonNode)new JsonObject { ["key"] = kv.Key, ["value"] = kv.Value?.DeepClone() }).ToArray()) : n?.DeepClone();
JsonNode GraphBooking(Booking b)
{
    var o = Shapes.Booking(st, b);
    foreach (var j in o["journeys"].AsArray()) foreach (var sg in j["segments"].AsArray()) sg["passengerSegment"] = KeyValues(sg["passengerSegment"]);
    o["passengers"] = KeyValues(o["passengers"]); o["contacts"] = KeyValues(o["contacts"]);
    foreach (var p in o["payments"].AsArray()) p["details"]["fields"] = KeyValues(p["details"]["fields"]);
    return o;
}
// Only quoted string arguments are read. A GraphQL variable, a number or an unquoted enum in that
// place gives the empty string.
string Arg(string args, string name) => Regex.Match(args ?? "", name + @"\s*:\s*""((?:[^""\\]|\\.)*)""").Groups[1].Value;
// A list argument is read only as a bracketed list of quoted strings. Any other form gives an
// empty list.
List<string> ArgList(string args, string name) => Regex.Matches(Regex.Match(args ?? "", name + @"\s*:\s*\[([^\]]*)\]").Groups[1].Value, @"""((?:[^""\\]|\\.)*)""").Select(m => m.Groups[1].Value).ToList();
async Task<IResult> Graph(HttpRequest r)
{
    var body = await Body(r);
    var text = body.S("query") ?? "";
    var s = Need(r); if (s == null) return NoSession();
    var data = new JsonObject(); var errors = new JsonArray();
    lock (st.Gate)
        foreach (Match m in Regex.Matches(text, @"(query|mutation)\s*(\w*)\s*\{\s*(\w+)\s*(\((?:[^()]|\([^()]*\))*\))?"))
        {
            var op = m.Groups[2].Value; var field = m.Groups[3].Value; var args = m.Groups[4].Value;
            JsonNode result = null; string error = null;
            var b = s.Booking;
            switch (field)
            {
                case "booking": result = b == null ? null : GraphBooking(b); error = b == null ? "There is no booking in the session." : null; break;
                case "bookingCommitStatus": result = b?.RecordLocator != null; break;
                case "bookingRetrieve":
                    var found = st.Bookings.TryGetValue(Arg(args, "recordLocator"), out var rb) && (rb.Passengers.Any(p => string.Equals(p.Last, Arg(args, "lastName"), StringComparison.OrdinalIgnoreCase)) || rb.Contacts.Values.Any(c => string.Equals(c.S("name", "last"), Arg(args, "lastName"), StringComparison.OrdinalIgnoreCase)));
                    if (found) { s.Booking = Settle(rb).Copy(); result = GraphBooking(rb); } else error = "No booking matches.";
                    break;
                case "checkinBySegmentAdd": case "checkinBySegmentAddv3":
                    if (b == null) { error = "There is no booking in the session."; break; }
                    var seg = Arg(args, "segmentKey");
                    var res = CheckIn(b, b.Journeys.FirstOrDefault(j => j.Flight.SegmentKey == seg || j.Flight.Key == seg)?.Flight.Key ?? seg, new JsonObject { ["passengers"] = new JsonArray(ArgList(args, "passengers").Select(k => (JsonNode)k).ToArray()) });
                    if (res is IStatusCodeHttpResult sc && sc.StatusCode >= 400) error = "Check-in was refused: the booking must be paid and the flight within its check-in window."; else result = true;
                    if (!b.Journeys.Any(j => j.Flight.SegmentKey == seg || j.Flight.Key == seg)) { error = "No such segment."; result = null; }
                    break;
                case "boardingPassByJourney":
                    if (b == null) { error = "There is no booking in the session."; break; }
                    var keys = ArgList(args, "passengerKeys");
                    result = J.Node(BoardingPasses(b, b.Journeys.FirstOrDefault(j => j.Flight.Key == Arg(args, "journeyKey"))?.Flight.Key ?? Arg(args, "journeyKey"), keys));
                    break;
                case "seatAutoAssignSegment":
                    if (b == null) { error = "There is no booking in the session."; break; }
                    // waiveFee is honoured only when written literally as waiveFee: true in the
                    // arguments; a variable in its place leaves the seats charged.
                    AutoAssign(b, Arg(args, "segmentKey"), Regex.IsMatch(args, @"waiveFee\s*:\s*true")); result = true; break;
                case "ssrsDelete": case "ssrDelete":
                    if (b == null) { error = "There is no booking in the session."; break; }
                    var key = Arg(args, "ssrKey"); result = b.Ssrs.RemoveAll(x => x.Key == key || x.Key.StartsWith(key + "|")) > 0; break;
                default:
                    // A field not handled here is logged to the console and returned as an error,
                    // never as data.
                    Console.WriteLine($"[not served] graphql field {field} ({op})"); error = "Not served by the stand-in: " + field; break;
            }
            if (error != null)
            {
                var code = field.StartsWith("checkin") ? "nsk:Checkin:Invalid" : field == "bookingRetrieve" ? "nsk:Booking:GeneralRestriction" : field == "boardingPassByJourney" ? "nsk:Segment:CheckedInNotFound" : "graphql:" + field;
                errors.Add(new JsonObject { ["message"] = error, ["code"] = code, ["errorCode"] = code, ["errorMessage"] = error, ["path"] = new JsonArray(field) });
            }
            if (op != field) data[field] = result?.DeepClone();
            if (!string.IsNullOrEmpty(op)) data[op] = new JsonObject { [field] = result?.DeepClone() };
        }
    var answer = new JsonObject { ["data"] = data };
    if (errors.Count > 0) answer["errors"] = errors;
    // GraphQL servers commonly answer 200 with an errors list. This one answers 400 when there are
    // errors and every field, including those nested under an operation name, came back null.
    return Results.Json(answer, J.Web, statusCode: errors.Count > 0 && data.All(kv => kv.Value == null || kv.Value is JsonObject jo && jo.All(x => x.Value == null)) ? 400 : 200);
}
app.MapPost("/api/nsk/{ver}/graph", Graph);
app.MapPost("/api/v2/graph/QueryName", Graph);

// ---------------------------------------------------------------- (4) member accounts

int PhoneType(string t) => int.TryParse(t, out var i) ? i : t?.ToLowerInvariant() switch { "home" => 1, "work" => 2, "mobile" => 3, "fax" => 4, _ => 0 };
object Person(Member m) => new
{
    personKey = m.PersonKey, key = m.PersonKey, customerNumber = m.CustomerNumber, type = 1, status = m.Disabled ? 1 : 0, notificationPreference = 0,
    name = new { personNameKey = m.PersonKey + "N", first = m.First, last = m.Last, title = m.Title, middle = (string)null, suffix = (string)null },
    details = new { gender = Shapes.GenderCode(m.Gender), dateOfBirth = (m.Dob ?? DateTime.MinValue).ToString("yyyy-MM-ddT00:00:00"), nationality = m.Nationality, residentCountry = m.Nationality, passengerType = "ADT", preferredCultureCode = st.Data.S("cultureCode"), preferredCurrencyCode = st.Data.S("defaultCurrency"), nationalIdNumber = (string)null },
    emailAddresses = new[] { new { personEmailKey = m.PersonKey + "E", emailAddressKey = m.PersonKey + "E", email = m.Email, @default = true, type = "P" } },
    phoneNumbers = PhoneRows(m).ToArray(),
    // An address given without a type is the member's home address ("H"), which the profile reads.
    addresses = m.Addresses.Select(a => { var c = (JsonObject)a.DeepClone(); c["personAddressKey"] = a.S("personAddressKey"); c["default"] ??= false; if (!c.Any(kv => kv.Key.Equals("addressTypeCode", StringComparison.OrdinalIgnoreCase))) c["addressTypeCode"] = "H"; return c; }).ToList(),
    travelDocuments = m.Documents, storedPayments = m.StoredPayments.Select(Shown).ToList(), programs = new object[0], comments = new object[0], preferences = m.Preferences, aliases = new object[0]
};
// The member's phone numbers: the mobile they registered with, then those added since, typed as the reservation system numbers them.
IEnumerable<object> PhoneRows(Member m) => m.Phones.Select(x => new { personPhoneNumberKey = x.S("phoneNumberKey"), phoneNumberKey = x.S("phoneNumberKey"), @default = x.S("default") == "true", type = PhoneType(x.S("type")), number = x.S("number") })
    .Prepend(new { personPhoneNumberKey = m.PersonKey + "H", phoneNumberKey = m.PersonKey + "H", @default = true, type = 3, number = m.Phone });
object User(Member m) => new { userKey = m.PersonKey + "U", personKey = m.PersonKey, username = m.Username, roles = new[] { "WWWM" }, isLocked = m.Locked, status = m.Disabled ? 1 : 0, cultureCode = st.Data.S("cultureCode") };
IResult NotMember() => Err(401, "nsk:User:NotLoggedIn", "No member is signed in.");

app.MapPost("/api/nsk/{ver}/user", async (HttpRequest r) =>
{
    var body = await Body(r);
    var person = body.G("person") ?? body;
    var user = body.S("username") ?? body.S("credentials", "username") ?? person.S("emailAddresses", "0", "email") ?? body.S("email");
    var email = person.G("emailAddresses")?.Items().FirstOrDefault()?.S("email") ?? body.S("email") ?? user;
    var phone = person.G("phoneNumbers")?.Items().FirstOrDefault()?.S("number") ?? body.S("phone");
    var pass = body.S("password") ?? body.S("credentials", "password");
    if (string.IsNullOrEmpty(user) || string.IsNullOrEmpty(pass)) return Err(400, "nsk:User:Invalid", "A username and a password are needed.");
    if (pass.Length < 8 || !pass.Any(char.IsDigit) || !pass.Any(char.IsLetter)) return Err(400, "nsk:User:PasswordPolicy", "At least 8 characters with a letter and a digit.");
    lock (st.Gate)
    {
        if (st.Members.ContainsKey(user) || st.Members.Values.Any(x => string.Equals(x.Email, email, StringComparison.OrdinalIgnoreCase))) return Err(409, "nsk:User:Exists", "An account with this username already exists.");
        var m = new Member { Username = user, Password = pass, Email = email, Phone = phone, PersonKey = State.NewKey(10, "0123456789"), CustomerNumber = State.NewKey(9, "0123456789") };
        m.First = person.S("name", "first"); m.Last = person.S("name", "last"); m.Title = person.S("name", "title");
        var det = person.G("details"); m.Gender = det.S("gender"); m.Nationality = det.S("nationality");
        if (DateTime.TryParse(det.S("dateOfBirth"), out var dob)) m.Dob = dob;
        st.Members[user] = m;
        return Ok(User(m), 201);
    }
});
app.MapGet("/api/nsk/{ver}/user", (HttpRequest r) => st.MemberOf(r) is { } m ? Ok(User(m)) : NotMember());
app.MapGet("/api/nsk/{ver}/user/person", (HttpRequest r) => st.MemberOf(r) is { } m ? Ok(Person(m)) : NotMember());
app.MapMethods("/api/nsk/{ver}/user/person", new[] { "PATCH", "PUT", "POST" }, async (HttpRequest r) =>
{
    var m = st.MemberOf(r); if (m == null) return NotMember();
    var body = await Body(r);
    lock (st.Gate)
    {
        m.First = body.S("name", "first") ?? m.First; m.Last = body.S("name", "last") ?? m.Last; m.Title = body.S("name", "title") ?? m.Title;
        m.Gender = body.S("details", "gender") ?? m.Gender; m.Nationality = body.S("details", "nationality") ?? m.Nationality;
        if (DateTime.TryParse(body.S("details", "dateOfBirth"), out var dob)) m.Dob = dob;
        return Ok(Person(m));
    }
});
IResult Password(Member m, string current, string next)
{
    if (m.Password != current) return Err(400, "nsk:User:PasswordIncorrect", "The current password is not right.");
    if (string.IsNullOrEmpty(next) || next.Length < 8) return Err(400, "nsk:User:PasswordPolicy", "At least 8 characters with a letter and a digit.");
    m.Password = next; return Ok(null);
}
app.MapPost("/api/nsk/{ver}/user/password/change", async (HttpRequest r) =>
{
    var body = await Body(r);
    lock (st.Gate)
    {
        var m = st.MemberOf(r);
        var user = body.S("credentials", "username") ?? m?.Username;
        m = m ?? ByContact(user); if (m == null) return Err(404, "nsk:User:NotFound", "No such account.");
        return Password(m, body.S("credentials", "password") ?? body.S("currentPassword"), body.S("newPassword"));
    }
});
app.MapPost("/api/nsk/{ver}/account/password/change", async (HttpRequest r) => { var body = await Body(r); lock (st.Gate) {
    // The member's own change-password screen sends {data: {username (their email), password (the new one)}} in their session.
    if (body.G("data") is JsonObject d) { var me = st.MemberOf(r); return me == null || ByContact(d.S("username")) != me ? NotMember() : Password(me, me.Password, d.S("password")); }
    var m = ByContact(body.S("credentials", "username")); if (m == null) return Err(404, "nsk:User:NotFound", "No such account."); return Password(m, body.S("credentials", "password"), body.S("newPassword")); } });
app.MapPost("/api/nsk/{ver}/account/password/reset", async (HttpRequest r) =>
{
    var body = await Body(r);
    lock (st.Gate)
    {
        var user = body.S("username") ?? body.S("credentials", "username");
        var m = ByContact(user); if (m == null) return Err(404, "nsk:User:NotFound", "No such account.");
        SendOtp(m.Email, "password reset");
        return Ok(null);
    }
});

// Stored travel documents, payments, phone numbers, addresses of the signed-in member.
// A stored card keeps its number under "_number" and shows only its last four digits (accountNumberMasked).
JsonObject Shown(JsonObject o)
{
    var c = (JsonObject)o.DeepClone();
    foreach (var k in c.Select(kv => kv.Key).Where(k => k.StartsWith('_')).ToList()) c.Remove(k);
    return c;
}
void Keep(JsonObject o)
{
    foreach (var kv in o.Where(kv => kv.Key.Equals("accountNumber", StringComparison.OrdinalIgnoreCase)).ToList())
        if (kv.Value?.ToString() is { Length: > 4 } n && !n.StartsWith("XXXX")) { o["_number"] = n; o.Remove(kv.Key); o["accountNumberMasked"] = "XXXX" + n[^4..]; }
}
void MapList(string path, Func<Member, List<JsonObject>> list, string keyName, Func<Member, IEnumerable<object>> rows = null)
{
    app.MapGet(path, (HttpRequest r) => st.MemberOf(r) is { } m ? Ok(rows?.Invoke(m).ToList() ?? list(m).Select(Shown).ToList<object>()) : NotMember());
    app.MapPost(path, async (HttpRequest r) =>
    {
        var m = st.MemberOf(r); if (m == null) return NotMember();
        var o = await Body(r) as JsonObject ?? new JsonObject();
        lock (st.Gate) { o[keyName] = State.NewKey(10); Keep(o); list(m).Add(o); }
        return Ok(Shown(o), 201);
    });
    app.MapMethods(path + "/{key}", new[] { "PUT", "PATCH", "POST" }, async (HttpRequest r, string key) =>
    {
        var m = st.MemberOf(r); if (m == null) return NotMember();
        var body = await Body(r) as JsonObject ?? new JsonObject();
        lock (st.Gate)
        {
            var o = list(m).FirstOrDefault(x => x.S(keyName) == key); if (o == null) return Err(404, "nsk:Item:NotFound", "No such item.");
            foreach (var kv in body.ToList()) o[kv.Key] = kv.Value?.DeepClone();
            o[keyName] = key; Keep(o); return Ok(Shown(o));
        }
    });
    app.MapDelete(path + "/{key}", (HttpRequest r, string key) => { var m = st.MemberOf(r); if (m == null) return NotMember(); lock (st.Gate) return list(m).RemoveAll(x => x.S(keyName) == key) > 0 ? Ok(null) : Err(404, "nsk:Item:NotFound", "No such item."); });
}
MapList("/api/nsk/{ver}/user/person/travelDocuments", m => m.Documents, "personTravelDocumentKey");
MapList("/api/nsk/{ver}/user/person/storedPayments", m => m.StoredPayments, "personStoredPaymentKey");
app.MapGet("/api/nsk/{ver}/Test/storedPayments", (HttpRequest r) => st.MemberOf(r) is { } m ? Results.Json(m.StoredPayments.Select(Shown).ToList(), J.Web) : NotMember());
MapList("/api/nsk/{ver}/user/person/phoneNumbers", m => m.Phones, "phoneNumberKey", PhoneRows);
MapList("/api/nsk/{ver}/user/person/addresses", m => m.Addresses, "personAddressKey");
app.MapMethods("/api/nsk/{ver}/user/person/emails/{key}", new[] { "PUT", "PATCH" }, async (HttpRequest r) => { var m = st.MemberOf(r); if (m == null) return NotMember(); var body = await Body(r); lock (st.Gate) m.Email = body.S("email") ?? m.Email; return Ok(Person(m)); });
Web("/api/user/person/CheckforduplicateStoredPayments", (HttpRequest r) => { var m = st.MemberOf(r); var key = Q(r, "StoredPaymentKey"); lock (st.Gate) { var sp = m?.StoredPayments.FirstOrDefault(x => x.S("personStoredPaymentKey") == key); var acct = sp.S("_number"); var dup = acct != null && m.StoredPayments.Count(x => x.S("_number") == acct) > 1; if (dup) m.StoredPayments.Remove(sp); return Ok(new { IsSuccess = sp != null, hasDuplicateCard = dup }); } });

// Member bookings and trips (future and past), from the bookings the member made or is a passenger on.
IEnumerable<Booking> MemberBookings(Member m) => st.Bookings.Values.Where(b => b.Owner == m.Username || b.Contacts.Values.Any(c => string.Equals(c.S("emailAddress"), m.Email, StringComparison.OrdinalIgnoreCase)));
// A journey is ahead until it lands at its destination.
bool Ahead(BookedJourney j) => st.ToUtc(j.Flight.Destination, j.Flight.Arrival) >= DateTime.UtcNow;
object TripRow(Booking b, BookedJourney j) => new
{
    recordLocator = b.RecordLocator, bookingKey = b.Key, origin = j.Flight.Origin, destination = j.Flight.Destination, flightDate = j.Flight.Departure.ToString("s"), expiredDate = j.Flight.Arrival.ToString("s"),
    FromCity = j.Flight.Origin, ToCity = j.Flight.Destination, ScheduledDepature = j.Flight.Departure.ToString("s"),
    journeyKey = j.Flight.Key, flightNumber = j.Flight.Carrier + " " + j.Flight.Number, arrivalDate = j.Flight.Arrival.ToString("s"), status = b.Status,
    name = new { first = b.Passengers.FirstOrDefault()?.First, last = b.Passengers.FirstOrDefault()?.Last }, LastName = b.Passengers.FirstOrDefault()?.Last, emailaddress = b.Contacts.GetValueOrDefault("P").S("emailAddress"),
    passengers = b.Passengers.Select(p => new { p.Key, firstName = p.First, lastName = p.Last, type = p.Type })
};
// The airline's own trip lists (custom/...) answer in its envelope (isSuccess, data), which the trips screens check.
IResult Trips(HttpRequest r, bool future, bool airline = false)
{
    var m = st.MemberOf(r); if (m == null) return NotMember();
    lock (st.Gate)
    {
        var rows = MemberBookings(m).SelectMany(b => b.Journeys.Select(j => (b, j))).Where(x => Ahead(x.j) == future).OrderBy(x => x.j.Flight.Departure).Select(x => TripRow(x.b, x.j)).ToList();
        return airline ? GoOk(rows) : Ok(rows);
    }
}
// The reservation system's user/bookings: one row per booking not yet flown, from its first origin to its last destination,
// dated by its first flight still ahead and expiring at its last arrival; the app fetches each booking whole from its row.
app.MapGet("/api/nsk/{ver}/user/bookings", (HttpRequest r) =>
{
    var m = st.MemberOf(r); if (m == null) return NotMember();
    lock (st.Gate)
        return Ok(MemberBookings(m).Select(b => (b, next: b.Journeys.FirstOrDefault(Ahead), last: b.Journeys.LastOrDefault()?.Flight)).Where(x => x.next != null).OrderBy(x => x.next.Flight.Departure).Select(x => new
        {
            recordLocator = x.b.RecordLocator, bookingKey = x.b.Key, origin = x.b.Journeys[0].Flight.Origin, destination = x.last.Destination, flightDate = x.next.Flight.Departure.ToString("s"), expiredDate = x.last.Arrival.ToString("s"),
            name = new { first = x.b.Passengers.FirstOrDefault()?.First, last = x.b.Passengers.FirstOrDefault()?.Last }
        }).ToList());
});
app.MapGet("/api/nsk/{ver}/user/bookingsbyPassenger", (HttpRequest r) => Trips(r, true));
Web("/api/bookings/futuretrips", (HttpRequest r) => Trips(r, true));
Web("/api/bookings/pasttrips", (HttpRequest r) => Trips(r, false));
foreach (var p in new[] { "FutureRoundTripData", "FutureTripsWithMultiCity" }) Web("/api/custom/" + p, (HttpRequest r) => Trips(r, true, true));
foreach (var p in new[] { "PastTripWithMulticity", "PastRoundTripData" }) Web("/api/custom/" + p, (HttpRequest r) => Trips(r, false, true));
// A trip's details: the booking with its outbound and (when there is one) return flight, as the trip details model reads them.
Web("/api/bookings/Tripdetails", (HttpRequest r) => { lock (st.Gate) { var b = Find(Q(r, "RecordLocator"), Q(r, "LastName"), null); if (b == null) return Err(404, "Trip:NotFound", "No such trip."); var (o, rt) = (b.Journeys[0].Flight, b.Journeys.Skip(1).FirstOrDefault()?.Flight);
    return Ok(new[] { new { recordLocator = b.RecordLocator, LastName = b.Passengers.FirstOrDefault()?.Last, EmailAddress = b.Contacts.GetValueOrDefault("P").S("emailAddress"), FlightOutboundDepartureDate = o.Departure, FlightOutboundArrivalDate = o.Arrival,
        returnorigin = rt?.Origin, FlightReturnDepartureDate = rt?.Departure ?? default, FlightReturnArrivalDate = rt?.Arrival ?? default } }); } });

// The airline web API's account calls: one-time codes, validation, reset and unlock, stored passengers.
// A phone number matches on its digits, so "91-98765 43210", "919876543210" and "9876543210" are one number.
string Digits(string v) => new string((v ?? "").Where(char.IsDigit).ToArray());
bool SamePhone(string a, string b) { var x = Digits(a); var y = Digits(b); return x.Length >= 6 && y.Length >= 6 && (x.EndsWith(y) || y.EndsWith(x)); }
string OtpKey(string to) => to == null ? null : to.Contains('@') ? to.Trim().ToLowerInvariant() : Digits(to).Length > 10 ? Digits(to)[^10..] : Digits(to);
Member ByContact(string v) => v == null ? null : st.Members.Values.FirstOrDefault(m => string.Equals(m.Username, v.Trim(), StringComparison.OrdinalIgnoreCase) || string.Equals(m.Email, v.Trim(), StringComparison.OrdinalIgnoreCase) || SamePhone(m.Phone, v) || (!v.Contains('@') && SamePhone(m.Username, v)));
string SendOtp(string to, string flow)
{
    var code = State.NewOtp();
    lock (st.Gate) st.Otps[OtpKey(to)] = code;
    Console.WriteLine($"[sms] one-time code for {to} ({flow}): {code}");
    return code;
}
var verified = new Dictionary<string, DateTime>();
bool TakeOtp(string to, string code) { lock (st.Gate) { var k = OtpKey(to); if (k != null && st.Otps.TryGetValue(k, out var c) && c == code?.Trim()) { st.Otps.Remove(k); verified[k] = DateTime.UtcNow; return true; } return false; } }
// A reset or unlock needs a code checked for the account's phone or email in the last 15 minutes; it is used up.
bool Verified(Member m)
{
    bool ok = false;
    foreach (var k in new[] { OtpKey(m.Phone), OtpKey(m.Email), OtpKey(m.Username) }.Where(k => !string.IsNullOrEmpty(k)).Distinct())
        if (verified.Remove(k, out var at) && DateTime.UtcNow - at < TimeSpan.FromMinutes(15)) ok = true;
    return ok;
}
object OtpSent(string to) => new { ResponceCode = "200", ReqID = State.NewKey(10), TId = State.NewKey(8), SubmittedDate = DateTime.UtcNow.ToString("s"), Status = true, IsSuccess = true, Message = "Code sent to " + to };
// Test-only: the last one-time code sent to a phone number, email or record locator (the stand-in has no SMS or mail).
// The public-address lookup the app makes at start ({"ip": ...}, no envelope): the caller's own address.
app.MapGet("/ip", (HttpContext c) => Results.Json(new { ip = c.Connection.RemoteIpAddress?.MapToIPv4().ToString() }));
// The app's remote log (GoLog): taken and dropped.
app.MapPost("/inputs/{token}/tag/http", () => Results.Ok());
app.MapGet("/test/otp", (HttpRequest r) => { lock (st.Gate) return st.Otps.TryGetValue(OtpKey(Q(r, "to")) ?? "", out var c) ? Ok(new { to = Q(r, "to"), code = c }) : Err(404, "Otp:None", "No code was sent there."); });
Web("/api/user/SendOTP", (HttpRequest r) => { var to = Q(r, "To"); if (string.IsNullOrEmpty(to)) return GoFail("A phone number is needed."); lock (st.Gate) if (Q(r, "RegisterFlow") == "True" && ByContact(to) != null) return GoOk(new { Status = false, IsSuccess = false, Message = "An account uses this number." }); SendOtp(to, Q(r, "RegisterFlow") == "True" ? "register" : "login"); return GoOk(OtpSent(to)); });
Web("/api/custom/CustomSendOTP", (HttpRequest r) => { var to = Q(r, "Mobile"); lock (st.Gate) if (ByContact(to) == null) return GoOk(new { Status = false, IsSuccess = false, Message = "No account uses this number." }); SendOtp(to, Q(r, "OTPFlow")); return GoOk(OtpSent(to)); });
Web("/api/user/validateOTP", (HttpRequest r) => GoOk(TakeOtp(Q(r, "Mobile"), Q(r, "OTP"))));
Web("/api/user/ForgotPasswordEmail", (HttpRequest r) => { Member m; lock (st.Gate) m = ByContact(Q(r, "emailId")); if (m == null) return GoOk(new { IsSuccess = false, Message = "No account uses this email." }); SendOtp(m.Email, "forgot password"); return GoOk(new { IsSuccess = true, Message = "Code sent." }); });
Web("/api/user/ValidatePasswordEmail", (HttpRequest r) => GoOk(TakeOtp(Q(r, "emailId"), Q(r, "uid"))));
Web("/api/user/resetpassword", async (HttpRequest r) =>
{
    var body = await Body(r);
    lock (st.Gate)
    {
        var m = ByContact(Q(r, "agentName")); if (m == null) return GoOk(new { IsSuccess = false, Message = "No such account." });
        if (!Verified(m)) return GoOk(new { IsSuccess = false, Message = "Verify the one-time code first." });
        var next = body.S("newPassword"); if (string.IsNullOrEmpty(next) || next.Length < 8 || !next.Any(char.IsDigit) || !next.Any(char.IsLetter)) return GoOk(new { IsSuccess = false, Message = "At least 8 characters with a letter and a digit." });
        m.Password = next; m.Locked = false; m.FailedLogons = 0; return GoOk(new { IsSuccess = true, Message = "Password changed.", newPassword = next });
    }
});
Web("/api/custom/Unlockuser", (HttpRequest r) => { lock (st.Gate) { var m = ByContact(Q(r, "mobileNumber")); if (m == null) return GoOk(new { IsSuccess = false, Message = "No such account." }); if (!Verified(m)) return GoOk(new { IsSuccess = false, Message = "Verify the one-time code first." }); m.Locked = false; m.FailedLogons = 0; return GoOk(new { IsSuccess = true, Message = "Account unlocked." }); } });
object Registered(Member m) => new { IsRegistered = m != null, Message = m == null ? "" : "An account already uses this.", AgentName = m?.Username };
Web("/api/users/emailvalidation", (HttpRequest r) => { lock (st.Gate) return GoOk(Registered(ByContact(Q(r, "Email")))); });
Web("/api/users/mobilenumbervalidation", (HttpRequest r) => { lock (st.Gate) return GoOk(Registered(ByContact(Q(r, "PhoneNumber")))); });
Web("/api/users/FindUser", (HttpRequest r) => { lock (st.Gate) { var m = ByContact(Q(r, "username")); return m == null ? GoOk("") : GoOk(new { FirstName = m.First, LastName = m.Last, LastPersonKey = m.PersonKey, PhoneNumber = m.Phone, EmailId = m.Email, Email = m.Email, UserName = m.Username }); } });
Web("/api/user/getfailedlogonattempts", (HttpRequest r) => { lock (st.Gate) { var m = ByContact(Q(r, "username")); return GoOk(new { IsSuccess = m != null && !m.Locked, Message = m == null ? "No such account." : m.Locked ? "The account is locked." : m.FailedLogons.ToString(), failedLogonAttempts = m?.FailedLogons ?? 0 }); } });
Web("/api/user/accountconfirmation", (HttpRequest r) => { lock (st.Gate) { var m = st.Members.Values.FirstOrDefault(x => x.PersonKey == Q(r, "LastPersonKey")); bool ok = m != null && string.Equals(m.First, Q(r, "FirstName"), StringComparison.OrdinalIgnoreCase) && string.Equals(m.Last, Q(r, "LastName"), StringComparison.OrdinalIgnoreCase); return GoOk(new { IsSuccess = ok, Message = ok ? "Account confirmed." : "The details do not match the account." }); } });
app.MapMethods("/G8Common/ChangeAgentStatus", new[] { "GET", "POST" }, (HttpRequest r) =>
{
    lock (st.Gate) { var m = ByContact(Q(r, "AgentName")); if (m == null) return GoOk(new { IsSuccess = false, Message = "No such account." }); m.Disabled = Q(r, "Disable") == "true"; return GoOk(new { IsSuccess = true, Message = m.Disabled ? "Disabled" : "Active", status = m.Disabled ? "Disabled" : "Active" }); }
});
app.MapMethods("/G8Common/GetAgentStatus", new[] { "GET", "POST" }, (HttpRequest r) => { lock (st.Gate) { var m = ByContact(Q(r, "AgentName")); return GoOk(new { IsSuccess = m != null, Message = m == null ? "No such account." : m.Disabled ? "Disabled" : "Active", status = m == null ? null : m.Disabled ? "Disabled" : "Active" }); } });
object GoPassenger(Member m, JsonObject x) => new
{
    Title = x.S("Title"), FirstName = x.S("FirstName"), LastName = x.S("LastName"), MiddleName = x.S("MiddleName"), Gender = x.S("Gender"), DateOfBirth = DateTime.TryParse(x.S("DateOfBirth"), out var d) ? d.ToString("yyyy-MM-ddT00:00:00") : "0001-01-01T00:00:00",
    Nationality = x.S("Nationality"), IsWheelChairRequired = x.S("IsWheelChairRequired")?.ToLowerInvariant() == "true", PersonId = 0, PersonKey = m.PersonKey, PassengerId = long.Parse(x.S("PassengerId"))
};
Web("/api/user/passengerslist", (HttpRequest r) => { var m = MemberByKey(r); if (m == null) return GoFail("No such member."); lock (st.Gate) return GoOk(m.Passengers.Select(x => GoPassenger(m, x)).ToList()); });
Web("/api/user/addorupdatepassenger", (HttpRequest r) =>
{
    var m = MemberByKey(r); if (m == null) return GoFail("No such member.");
    lock (st.Gate)
    {
        var o = new JsonObject(); foreach (var kv in r.Query) o[kv.Key] = kv.Value.ToString();
        if (string.IsNullOrWhiteSpace(o.S("FirstName")) || string.IsNullOrWhiteSpace(o.S("LastName"))) return GoOk(new { IsSuccess = false, Message = "A first and last name are needed." });
        var id = o.S("PassengerId");
        var old = m.Passengers.FirstOrDefault(x => id != null && x.S("PassengerId") == id);
        if (old != null) m.Passengers.Remove(old); else o["PassengerId"] = (m.Passengers.Select(x => long.Parse(x.S("PassengerId"))).DefaultIfEmpty(0).Max() + 1).ToString();
        m.Passengers.Add(o); return GoOk(new { IsSuccess = true, Message = old != null ? "Passenger updated." : "Passenger added." });
    }
});
Web("/api/user/deletepassenger", (HttpRequest r) => { var m = MemberByKey(r); if (m == null) return GoFail("No such member."); lock (st.Gate) { bool ok = m.Passengers.RemoveAll(x => x.S("PassengerId") == Q(r, "PassengerId")) > 0; return GoOk(new { IsSuccess = ok, Message = ok ? "Passenger removed." : "No such passenger." }); } });
Web("/api/user/setseatpreference", (HttpRequest r) => { var m = MemberByKey(r); if (m == null) return GoFail("No such member."); lock (st.Gate) { m.SeatLocation = Q(r, "seatlocation"); m.SeatPreference = Q(r, "seatpreference"); } return GoOk(new { IsSuccess = true, Message = "Seat preference saved." }); });
Web("/api/user/getseatpreference", (HttpRequest r) => { var m = MemberByKey(r); if (m == null) return GoFail("No such member."); return GoOk(m.SeatLocation == null ? new object[0] : new object[] { new { code = m.SeatLocation, value = "Location", LastPersonKey = m.PersonKey }, new { code = "true", value = m.SeatPreference, LastPersonKey = m.PersonKey } }); });

// ---------------------------------------------------------------- the airline web API (offers, preferences, recent searches, promotions, logs, OTP flows, UPI/pay-later, wallet passes)
// Its answers carry the web API's envelope {data, responseType, isSuccess, error}; the method does not matter to it.

IResult GoOk(object data) => Results.Json(new { data, responseType = "Success", isSuccess = true, error = (object)null }, J.Web);
IResult GoFail(string message) => Results.Json(new { data = (object)null, responseType = "Error", isSuccess = false, error = message, message }, J.Web);
Member MemberByKey(HttpRequest r) { lock (st.Gate) return st.MemberOf(r) ?? st.Members.Values.FirstOrDefault(m => m.PersonKey == (Q(r, "PersonKey") ?? Q(r, "personKey"))); }
Booking BookingByRl(string rl) { lock (st.Gate) return rl != null && st.Bookings.TryGetValue(rl, out var b) ? b : null; }
var logs = new List<JsonNode>();
async Task<IResult> Log(HttpRequest r, string kind)
{
    var body = await Body(r);
    lock (st.Gate) logs.Add(new JsonObject { ["kind"] = kind, ["at"] = DateTime.UtcNow.ToString("s"), ["query"] = r.QueryString.Value, ["body"] = body });
    return GoOk(new { IsSuccess = true, Message = kind + " saved", id = logs.Count });
}

// Promotions from the data file: a code is allowed when listed, for the currency asked.
JsonNode Promo(string code) => st.Data["promotions"]?.AsArray().FirstOrDefault(p => string.Equals(p.S("code"), code?.Trim(), StringComparison.OrdinalIgnoreCase));
Web("/api/v1/Booking/Promotion/IsPromoCodeAllowed", (HttpRequest r) => GoOk(Promo(Q(r, "promocode")) is { } p && (p["currencies"] == null || p["currencies"].AsArray().Any(c => (string)c == Q(r, "currencyCode")))));
Web("/api/v1/Booking/Promotion/IsApplyPromoAllowed", (HttpRequest r) => GoOk(Promo(Q(r, "promocode")) != null));
Web("/api/v1/Booking/Promotion/ExitPromoAllowed", (HttpRequest r) => GoOk(Cart(r)?.PromoCode is { } c && Promo(c) != null));
Web("/api/v1/Booking/Promotion/ApplyPromoAllowed", (HttpRequest r) => GoOk(Cart(r)?.PromoCode is { } c && Promo(c) != null));
// Test-only: what the app reported to the airline (check-in, booking, experience logs...), optionally of one kind.
app.MapGet("/test/logs", (HttpRequest r) => { lock (st.Gate) return Ok(logs.Where(l => Q(r, "kind") == null || l.S("kind") == Q(r, "kind")).Select(l => l.DeepClone()).ToList()); });
Web("/api/v1/Booking/Promotion/TrackPromoCode", async (HttpRequest r) => { var body = await Body(r); lock (st.Gate) logs.Add(new JsonObject { ["kind"] = "promo", ["body"] = body }); return GoOk("TP" + logs.Count); });
Web("/api/v1/Booking/Promotion/IsPromoCodePaymentAllowed", (HttpRequest r) =>
{
    var promo = Promo(Cart(r)?.PromoCode);
    var bins = promo?["cardBins"]?.AsArray().Select(x => (string)x).ToList();
    bool ok = bins == null || bins.Count == 0 || bins.Any(bin => Q(r, "accountNumber")?.StartsWith(bin) == true);
    return GoOk(new { IsSuccess = ok, Message = ok ? "" : "This promotion needs a card of the promoting bank." });
});
Web("/api/v1/Booking/Promotion/IsCardRestrictedPromoCode", (HttpRequest r) => { var promo = Promo(Q(r, "PromoCode")); bool restricted = promo?["cardBins"]?.AsArray().Count > 0; return GoOk(new { IsSuccess = restricted, Message = restricted ? "Pay with a card of the promoting bank to keep this promotion." : "" }); });
Web("/api/v1/Booking/Promotion/GetAllowedPaymentTypes", () => GoOk(st.Data["paymentGateways"].AsArray().SelectMany(g => g["methods"].AsArray().Select(m => (string)m[0])).ToList()));
Web("/G8Common/ValidateEmployee", async (HttpRequest r) =>
{
    var body = await Body(r);
    var emp = st.Data["employees"]?.AsArray().FirstOrDefault(e => e.S("number") == body.S("EmployeeNo"));
    return Results.Json(new { ValidateEmployeeResult = new { IsSuccess = emp != null, Promocode = emp?.S("promoCode"), Message = emp == null ? "Not an employee number." : "" } }, J.Web);
});
Web("/G8Common/SaveEmployeePromoInfo", (HttpRequest r) => Log(r, "employeePromo"));

// Retail settings the app reads at start (store links, seasonal effects, grey theme, restricted flights, check-in sectors, bundles, bank promotions), as a JSON text in "Json".
Web("/G8Common/GetResourceSettings", (HttpRequest r) =>
{
    var name = Q(r, "ParamString") ?? "";
    // Only the name RetailSettings has content; any other name gives an empty object. In it, every
    // feature flag is off; only the bundle list and the card-bin promotions come from the data
    // file. The settings travel as a JSON string inside Json, so the reader parses twice.
    object settings = name == "RetailSettings" ? new
    {
        MelnoRiaStoreURLSettings = new { Android = "https://store.example/android/app", iOS = "https://store.example/ios/app", FestivalEffects = false },
        FestivalEffects = new { Enable = false, Start = DateTime.UtcNow.Date.ToString("s"), End = DateTime.UtcNow.Date.ToString("s"), URL = "", EffectType = "" },
        GrayApp = new { Enable = false, Color = "#808080", PopupText = "", Url = "" },
        MelnoRiaRestrictedflightSettings = new { Enabled = false, FlightNumberDetails = new object[0] },
        ExCountriesTax = new { Enable = false, FromStation = new string[0] },
        CheckInRestrictions = new { CheckinSectors = new string[0], BoardingPassSectors = new string[0] },
        BundleOffers = new { BundleDetailsList = st.Data["productClasses"].AsArray().Skip(1).Select(p => new { BundleFare = p.S("name"), BundleCode = p.S("code") }).ToList() },
        BinPromoCodes = new { PromoCodesList = (st.Data["promotions"]?.AsArray() ?? new JsonArray()).Where(p => p["cardBins"] != null).Select(p => new { PromoCode = p.S("code"), Bins = p["cardBins"].AsArray().Select(x => (string)x).ToList() }).ToList() }
    } : new { };
    return Results.Json(new { Name = name, Json = System.Text.Json.JsonSerializer.Serialize(settings, J.Web), isSuccess = true }, J.Web);
});

// Offers, meals, preferences, recent searches.
Web("/api/custom/GetMelnoRiaOffers", () => GoOk(new { isSuccess = true, message = "", content = "", imgurl = "", offersdata = (st.Data["promotions"]?.AsArray() ?? new JsonArray()).Select(p => new { title = p.S("title"), description = p.S("title"), promoCode = p.S("code"), content = p.S("title") + ": code " + p.S("code") }).ToList() }));
Web("/api/custom/SSR", () => Results.Json(new { Data = st.Data["ssrs"].AsArray().Where(x => x.S("group") == "MEAL").Select(x => new { ssrCode = x.S("code"), name = x.S("name"), description = x.S("name"), amount = (decimal)(double)x["amount"] }).ToList(), isSuccess = true }, J.Web));
object Preferences(Member m) { var prefs = m?.Preferences.Select(x => x.DeepClone()).ToList() ?? new(); var d = new { loginPersonID = 0, preference = prefs }; return new { loginPersonID = 0, preference = prefs, data = d, responseType = "Success", isSuccess = true }; }
Web("/api/custom/GetPreferences", (HttpRequest r) => { var m = MemberByKey(r); return m == null ? GoFail("No such member.") : GoOk(((dynamic)Preferences(m)).data); });
Web("/api/custom/SavePreferences1", (HttpRequest r) =>
{
    var m = MemberByKey(r); if (m == null) return GoFail("No such member.");
    lock (st.Gate)
    {
        var ssr = Q(r, "PreferedSSR");
        m.Preferences.RemoveAll(x => x.S("preferenceTypeId") == Q(r, "PreferenceTypeId") && x.S("preferredSSR") == ssr);
        m.Preferences.Add(new JsonObject { ["personId"] = 0, ["preferenceTypeId"] = Q(r, "PreferenceTypeId"), ["preferredSSR"] = ssr, ["preferredSSRFullName"] = st.Ssr(ssr)?.S("name") ?? ssr, ["quantity"] = int.TryParse(Q(r, "Quantity"), out var q) ? q : 1 });
        return GoOk(Preferences(m));
    }
});
Web("/api/custom/DeletePreference1", (HttpRequest r) => { var m = MemberByKey(r); if (m == null) return GoFail("No such member."); lock (st.Gate) { m.Preferences.RemoveAll(x => x.S("preferenceTypeId") == Q(r, "PreferenceTypeId") && x.S("preferredSSR") == Q(r, "PreferredSSR")); return GoOk(Preferences(m)); } });
Web("/G8Common/SaveGoStarRecentSearches", async (HttpRequest r) => { var body = await Body(r) as JsonObject ?? new JsonObject(); var m = MemberByKey(r) ?? ByContact(body.S("MobileNumber") ?? body.S("EmailId")); if (m == null) return GoFail("No such member."); lock (st.Gate) { body["id"] = m.RecentSearches.Count + 1; m.RecentSearches.Insert(0, body); } return GoOk(true); });
Web("/G8Common/GetGoStarRecentSearches", (HttpRequest r) => { var m = MemberByKey(r) ?? ByContact(Q(r, "MobileNumber")) ?? ByContact(Q(r, "EmailId")); lock (st.Gate) return Results.Json(m?.RecentSearches.Take(5).Select(x => x.DeepClone()).ToList() ?? new List<JsonNode>(), J.Web); });
Web("/G8Common/DeleteGoStarRecentSearch", async (HttpRequest r) => { var body = await Body(r); var m = MemberByKey(r); if (m == null) return GoFail("No such member."); lock (st.Gate) m.RecentSearches.RemoveAll(x => body == null || x.S("id") == body.S("id")); return GoOk(true); });

// Logs the app sends the airline (experience, check-in, bookings, health declarations): kept in memory.
foreach (var (path, kind) in new[] { ("/G8Common/SaveExperienceLogs", "experience"), ("/G8Common/SaveInterNationalSimLogs", "sim"),
    ("/G8Common/SaveCheckinException", "checkinException"), ("/G8Common/SaveAutoCheckInPassengerDetails", "autoCheckin"), ("/G8Common/SaveBookingToLocalDB", "booking"), ("/G8Common/SaveCovidTestDetails", "health") })
    Web(path, (HttpRequest r) => Log(r, kind));
// The check-in passenger and update logs answer a bare "true" (the app compares the text).
foreach (var (path, kind) in new[] { ("/G8Common/SaveCheckinPassenger", "checkinPassenger"), ("/G8Common/UpdateCheckinDetails", "checkinUpdate"), ("/G8Common/UpdateSSRDetails", "checkinSsr") })
    Web(path, async (HttpRequest r) => { await Log(r, kind); return Results.Text("true"); });
Web("/G8Common/SaveCheckinDetails", async (HttpRequest r) => { await Log(r, "checkin"); lock (st.Gate) return Results.Text(logs.Count.ToString()); });
// The BP05 record of a saved check-in (its id is the one SaveCheckinDetails answered) goes to the console as its mail.
Web("/G8Common/BP05EmailService", (HttpRequest r) =>
{
    lock (st.Gate)
    {
        var ok = int.TryParse(Q(r, "PNR_Id"), out var id) && id >= 1 && id <= logs.Count && logs[id - 1].S("kind") == "checkin";
        if (!ok) return GoFail("No such check-in.");
        Console.WriteLine($"[mail] BP05 record of check-in {id} ({logs[id - 1].S("body", "pnr")})");
        return GoOk(true);
    }
});
// Checked-in passengers per flight asked (all bookings), with the aircraft's seat count.
Web("/G8Common/GetCheckinPassengerCount", async (HttpRequest r) =>
{
    var body = await Body(r);
    // The seat count is fixed at 180 for every flight. SegCount holds one count of checked-in
    // passengers per item of the posted list, across all stored bookings, in the list's order.
    lock (st.Gate)
        return Results.Json(new
        {
            MaxSeatCount = 180,
            SegCount = body.Items().Select(q => st.Bookings.Values.Sum(b => b.Journeys.Where(j => j.Flight.Origin == q.S("DepartureStation") && j.Flight.Destination == q.S("ArrivalStation") && j.Flight.Number == q.S("FlightNumber")?.Trim()
                && DateTime.TryParse(q.S("DepartureDate"), out var d) && d.Date == j.Flight.Departure.Date).Sum(j => b.Passengers.Count(p => b.CheckedIn.Contains(p.Key + "|" + j.Flight.SegmentKey))))).ToList()
        }, J.Web);
});

// Mails: itinerary and boarding passes go to the console (the stand-in has no mail server).
Web("/G8Common/SendItinenary", (HttpRequest r) => { var b = BookingByRl(Q(r, "recordlocator")); if (b == null) return GoFail("No such booking."); Console.WriteLine($"[mail] itinerary {b.RecordLocator} to {Q(r, "Email")}"); return GoOk(true); });
foreach (var path in new[] { "/api/v2/operation/SendEmailBordingPassUsingPNR", "/api/v2/operation/SendEmailBordingPassUsingPNRForMulticity" })
    Web(path, async (HttpRequest r) =>
    {
        var body = await Body(r); var b = BookingByRl(body.S("RecordLocator") ?? body.S("PNR") ?? body.S("recordLocator"));
        if (b == null || b.CheckedIn.Count == 0) return GoFail("No checked-in passenger on this booking.");
        Console.WriteLine($"[mail] boarding passes {b.RecordLocator} to {body.S("EmailAddress") ?? body.S("Email") ?? b.Contacts.GetValueOrDefault("P").S("emailAddress")}");
        return GoOk(true);
    });
Web("/api/v1/booking/comment/Addcomment", (HttpRequest r) => { var b = BookingByRl(Q(r, "RecordLocator")); if (b == null) return GoFail("No such booking."); lock (st.Gate) b.Comments.Add(new JsonObject { ["text"] = $"{Q(r, "TransactionFlow")} from {Q(r, "IpAddress")}", ["type"] = 0, ["createdDate"] = DateTime.UtcNow.ToString("s") }); return GoOk(true); });

// Wallet pass of a boarding pass: the signed bar code is the boarding pass's own.
IResult Wallet(string rl, string journeyKey, string name)
{
    lock (st.Gate)
    {
        var b = BookingByRl(rl); var j = b?.Journeys.FirstOrDefault(x => x.Flight.Key == journeyKey) ?? b?.Journeys.FirstOrDefault();
        var p = b?.Passengers.FirstOrDefault(x => string.Equals((x.First + " " + x.Last).Trim(), name?.Trim(), StringComparison.OrdinalIgnoreCase) || string.Equals(x.Last, name?.Split(' ').Last(), StringComparison.OrdinalIgnoreCase));
        if (j == null || p == null || !b.CheckedIn.Contains(p.Key + "|" + j.Flight.SegmentKey)) return GoFail("No boarding pass for this passenger.");
        var bar = Shapes.BarText(b, j, p);
        return Results.Json(new { data = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(bar)), SignedBarcodeData = bar, isSuccess = true }, J.Web);
    }
}
Web("/api/v1/boardingpass", (HttpRequest r) => Wallet(Q(r, "recordlocator"), Q(r, "journeykey"), Q(r, "passengername")));
Web("/api/v1/boardingpass1", async (HttpRequest r) => { var body = await Body(r); return Wallet(body.S("recordLocator") ?? body.S("RecordLocator"), body.S("journeyKey") ?? body.S("JourneyKey"), body.S("passengerName") ?? body.S("PassengerName")); });

// Fare rules of fare keys, bundles.
app.MapPost("/api/nsk/{ver}/fareRules/details", async (HttpRequest r) =>
{
    var body = await Body(r);
    var keys = (body.G("FareKeys") ?? body.G("fareKeys") ?? body).Items().Select(k => k.S("FareSellKey") ?? k.S("fareKey") ?? k.Str()).Where(k => k != null).ToList();
    return Ok(keys.Select(k => { var (f, pc) = Shapes.ParseFareKey(k); var cls = st.ProductClass(pc ?? "EC"); return new { FareSellKey = k, Content = f == null ? "" : $"{cls.S("name")} fare {f.Origin}-{f.Destination}: change fee {(pc == "EC" ? "INR 2500" : "none")}, cancellation fee {(pc == "BU" ? "none" : "INR 3500")}." }; }).ToList());
});
app.MapPost("/api/nsk/{ver}/booking/bundle/availability", (HttpRequest r) =>
{
    var b = Cart(r); if (b == null) return NoBooking();
    lock (st.Gate) return Ok(new { bundleOffers = b.Journeys.Select(j => new { journeyKey = j.Flight.Key, bundles = st.Data["productClasses"].AsArray().Where(p => p.S("code") != j.ProductClass).Select(p => new { bundleCode = p.S("code"), name = p.S("name"), price = b.Passengers.Sum(x => st.Convert(st.FareAmount(j.Flight, p.S("code"), x.Type) - st.FareAmount(j.Flight, j.ProductClass, x.Type), b.Currency)) }) }) });
});
app.MapPost("/api/nsk/{ver}/booking/journeys/{key}/bundles", async (HttpRequest r, string key) =>
{
    var b = Cart(r); if (b == null) return NoBooking();
    var body = await Body(r); var code = body.S("bundleCode") ?? body.S("BundleCode");
    lock (st.Gate) { var j = b.Journeys.FirstOrDefault(x => x.Flight.Key == key); if (j == null || st.Data["productClasses"].AsArray().All(p => p.S("code") != code)) return Err(400, "nsk:Bundle:Invalid", "No such journey or bundle."); j.ProductClass = code; j.FareKey = Shapes.FareKey(j.Flight, code); }
    return BookingOk(b);
});

// UPI, pay-later and manual authorisation: the gateway stand-in never collects; a payment stays pending unless a test set its status.
string GatewayStatusOf(string key) { lock (st.Gate) return key != null && st.GatewayStatus.TryGetValue(key, out var s) ? s : "Pending"; }
// Only the address's shape is checked, and nothing is looked up: any "name@bank" form, such as
// ab@xy, passes.
Web("/G8Common/ValidateVPA", (HttpRequest r) => { var vpa = Q(r, "UserVpa") ?? ""; var ok = Regex.IsMatch(vpa, @"^[\w.\-]{2,}@[A-Za-z]{2,}$"); return Results.Json(ok, J.Web); });
Web("/G8Common/UPIPaymentInitiate", (HttpRequest r) => { var key = Q(r, "paymentKey") ?? State.NewKey(12); return Results.Json(new { isSuccess = true, data = new { transactionId = key, status = "pending" } }, J.Web); });
Web("/G8Common/UPIPaymentStatus", (HttpRequest r) => { var st2 = GatewayStatusOf(Q(r, "TransactionId")); return Results.Json(new { status = st2 is "Approved" or "Received" ? "success" : st2 == "Declined" ? "failure" : "pending", mihpayid = Q(r, "TransactionId") }, J.Web); });
Web("/G8Common/PaymentStatusUPIFinal", (HttpRequest r) => { var st2 = GatewayStatusOf(Q(r, "TransactionIdFinal")); return GoOk(new { status = st2 is "Approved" or "Received" ? "success" : "pending" }); });
// Pay-later is never eligible, MakePayment always reports FAIL and FinishPayment false, so no
// pay-later flow can complete against this stub.
Web("/G8Common/GetLazyPayEligibility", (HttpRequest r) => Results.Json(new { txnEligibility = false, reason = "Pay later is not offered by the stand-in gateway.", eligibilityResponseId = (string)null }, J.Web));
Web("/G8Common/LazyPayPaymentInitiate", () => Results.Json(new { txnRefNo = State.NewKey(10), otp = (string)null, status = "pending" }, J.Web));
Web("/G8Common/LazyPayResendOTP", () => Results.Text("false"));
Web("/G8Common/MakePayment", () => Results.Json(new { merchantOrderId = (string)null, status = "FAIL", message = "Pay later is not offered by the stand-in gateway." }, J.Web));
Web("/G8Common/FinishPayment", () => GoOk(false));
foreach (var path in new[] { "/G8Common/ManuallyAuthorizeWithValidation", "/G8Common/ManuallyDeclineWithValidation" })
    Web(path, async (HttpRequest r) =>
    {
        var body = await Body(r); var key = body.S("PaymentKey") ?? body.S("paymentKey") ?? body.S("TransactionId");
        var status = GatewayStatusOf(key);
        // A decline changes only payments still Pending. The status answered is the one a test set
        // beforehand, or Pending.
        if (path.Contains("Decline")) lock (st.Gate) foreach (var p in st.Bookings.Values.Concat(st.Sessions.Values.Select(s => s.Booking)).Where(b => b != null).SelectMany(b => b.Payments).Where(p => p.Key == key && p.Status == "Pending")) p.Status = "Declined";
        return GoOk(new { isSuccess = status is "Approved" or "Received", status });
    });

// Booking credit (credit shell) and contact update: one-time codes to the booking's contact.
string ContactPhone(Booking b) => b?.Contacts.GetValueOrDefault("P")?.G("phoneNumbers")?.Items().FirstOrDefault().S("number");
string ContactEmail(Booking b) => b?.Contacts.GetValueOrDefault("P").S("emailAddress");
IResult BookingOtp(string rl, string to, Func<Booking, string> expected)
{
    var b = BookingByRl(rl);
    if (b == null) return Results.Json(new { isSuccess = false, status = false, message = "No such booking." }, J.Web);
    var want = expected(b);
    // The contact check matches by suffix either way, so 9876543210 matches a stored 919876543210.
    // When the caller gives nothing to compare, or the booking has no such contact, the check is
    // skipped.
    if (to != null && want != null && !want.EndsWith(to.Trim()) && !to.Trim().EndsWith(want)) return Results.Json(new { isSuccess = false, status = false, message = "This is not the booking's contact." }, J.Web);
    // The code is stored under the upper-cased record locator, not under the phone or email it was
    // asked for. BookingOtpCheck looks it up the same way.
    SendOtp(rl.ToUpperInvariant(), "booking");
    return Results.Json(new { isSuccess = true, status = true, message = "Code sent." }, J.Web);
}
// The code checks and the change count answer bare text ("true"/"false", a number): the app reads the text.
IResult BookingOtpCheck(string rl, string otp) => Results.Text(rl != null && TakeOtp(rl.ToUpperInvariant(), otp) ? "true" : "false");
Web("/G8Common/RetrieveBookingByRecordLocator", (HttpRequest r) => { var b = BookingByRl(Q(r, "RecordLocator")); return b == null ? Results.Json(new { isSuccess = false, message = "No such booking." }, J.Web) : Results.Json(new { isSuccess = true, email = ContactEmail(b), mobileNumber = ContactPhone(b), recordLocator = b.RecordLocator }, J.Web); });
Web("/G8Common/CreditShellOtpEmail", (HttpRequest r) => BookingOtp(Q(r, "RecordLocator"), Q(r, "emailId"), ContactEmail));
Web("/G8Common/CreditShellOtp", (HttpRequest r) => BookingOtp(Q(r, "RecordLocator"), Q(r, "MobileNumber"), ContactPhone));
Web("/G8Common/ValidateCreditShellOTP", (HttpRequest r) => BookingOtpCheck(Q(r, "RecordLocator"), Q(r, "OTP")));
Web("/G8Common/UpdateContactOtp", (HttpRequest r) => BookingOtp(Q(r, "RecordLocator"), null, ContactPhone));
Web("/G8Common/SendUpdateContactOTPEmail", (HttpRequest r) => BookingOtp(Q(r, "RecordLocator"), null, ContactEmail));
Web("/G8Common/ValidateContactUpdateOTP", (HttpRequest r) => BookingOtpCheck(Q(r, "RecordLocator"), Q(r, "OTP")));
var contactChanges = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
Web("/G8Common/GetContactUpdateCount", (HttpRequest r) => { lock (st.Gate) return Results.Text(contactChanges.GetValueOrDefault(Q(r, "RecordLocator") ?? "").ToString()); });
Web("/G8Common/UpdateContactChangeCount", (HttpRequest r) => { lock (st.Gate) { var rl = Q(r, "Recordlocator") ?? ""; if (BookingByRl(rl) == null) return Results.Text("false"); contactChanges[rl] = contactChanges.GetValueOrDefault(rl) + 1; return Results.Text("true"); } });

// Passenger addresses the airline asks for on some routes.
Web("/G8Common/AddPassengerAddress", async (HttpRequest r) =>
{
    var body = await Body(r); var b = BookingByRl(body.S("RecordLocator") ?? body.S("PNR")) ?? Cart(r);
    var p = b?.Passengers.FirstOrDefault(x => x.Key == (body.S("PassengerKey") ?? body.S("passengerKey")));
    if (p == null) return Results.Json(new { isSuccess = false, message = "No such passenger." }, J.Web);
    lock (st.Gate) { var a = (JsonObject)body.DeepClone(); a["passengerAddressKey"] = State.NewKey(8); p.Addresses.Add(a); }
    return Results.Json(new { isSuccess = true, message = "" }, J.Web);
});
app.MapMethods("/api/nsk/{ver}/booking/passengers/{key}/addresses/{akey}", new[] { "PUT", "PATCH" }, async (HttpRequest r, string key, string akey) =>
{
    var b = Cart(r); var p = b?.Passengers.FirstOrDefault(x => x.Key == key); if (p == null) return NoBooking();
    var body = await Body(r) as JsonObject ?? new JsonObject();
    lock (st.Gate) { var a = p.Addresses.FirstOrDefault(x => x.S("passengerAddressKey") == akey); if (a == null) return Err(404, "nsk:Address:NotFound", "No such address."); foreach (var kv in body.ToList()) a[kv.Key] = kv.Value?.DeepClone(); }
    return BookingOk(b);
});
app.MapGet("/api/nsk/{ver}/booking/passengers/{key}/infant/documents", (HttpRequest r, string key) => Cart(r)?.Passengers.FirstOrDefault(x => x.Key == key) is { } p ? Ok(p.Infant?["travelDocuments"] ?? new JsonArray()) : NoBooking());
app.MapMethods("/api/nsk/{ver}/booking/passengers/{key}/infant/documents/{dkey}", new[] { "PUT", "PATCH" }, async (HttpRequest r, string key, string dkey) =>
{
    var b = Cart(r); var p = b?.Passengers.FirstOrDefault(x => x.Key == key); if (p?.Infant == null) return NoBooking();
    var body = await Body(r) as JsonObject ?? new JsonObject();
    lock (st.Gate) { var d = p.Infant["travelDocuments"]?.AsArray().FirstOrDefault(x => x.S("passengerTravelDocumentKey") == dkey); if (d == null) return Err(404, "nsk:Document:NotFound", "No such document."); foreach (var kv in body.ToList()) d[kv.Key] = kv.Value?.DeepClone(); }
    return BookingOk(b);
});

// ---------------------------------------------------------------- the airline's web pages the app opens (on the same server): booking pages from the state, information pages

IResult Page(string title, string body) => Results.Content($"<html><head><title>{System.Net.WebUtility.HtmlEncode(title)}</title></head><body><h1>{System.Net.WebUtility.HtmlEncode(title)}</h1>{body}</body></html>", "text/html");
string H(string v) => System.Net.WebUtility.HtmlEncode(v ?? "");
IResult BookingPage(HttpRequest r, string title)
{
    lock (st.Gate)
    {
        var b = Find(Q(r, "rl"), Q(r, "ln"), Q(r, "email"));
        if (b == null) return Page(title, "<p>No booking matches this reference and name or email.</p>");
        var rows = string.Concat(b.Journeys.Select(j => $"<li>{H(j.Flight.Carrier)} {H(j.Flight.Number)} {H(j.Flight.Origin)}-{H(j.Flight.Destination)} {j.Flight.Departure:dd MMM yyyy HH:mm} ({H(st.ProductClass(j.ProductClass).S("name"))})</li>"));
        var pax = string.Concat(b.Passengers.Select(p => $"<li>{H(p.Title)} {H(p.First)} {H(p.Last)}</li>"));
        var due = Shapes.Totals(st, b).total - b.Payments.Where(p => p.Status is "Approved" or "Received").Sum(p => p.Amount);
        return Page(title, $"<p>Booking {H(b.RecordLocator)}: {H(b.Status)}, balance due {due} {H(b.Currency)}</p><ul>{rows}</ul><ul>{pax}</ul>" + (Q(r, "state") == "CancelRebook" ? "<p>Changes and cancellations are made at the airport desk.</p>" : ""));
    }
}
app.MapGet("/booking/retrieve", (HttpRequest r) => BookingPage(r, "Your booking"));
app.MapGet("/Booking/Manage", (HttpRequest r) => BookingPage(r, "Manage your booking"));
app.MapGet("/inflight", () => Page("On board", "<p>Flights of " + H(st.Carrier) + " between " + string.Join(", ", st.Data["stations"].AsArray().Select(x => H(x.S("shortName")))) + ".</p><p>Meals on board: " + string.Join(", ", st.Data["ssrs"].AsArray().Where(x => x.S("group") == "MEAL").Select(x => H(x.S("name")))) + ".</p>"));
app.MapGet("/airsewa", () => Page("Passenger grievances", "<p>Write to the customer care numbers: " + string.Join(", ", st.Data["customerCareNumbers"].AsArray().Select(x => H((string)x[0]) + " " + H((string)x[1]))) + ".</p>"));
app.MapGet("/privacy-policy", () => Page("Privacy policy", "<p>The personal data given when booking or registering is used to carry out the booking and the account.</p>"));
app.MapGet("/terms-and-conditions", () => Page("Terms and conditions", "<p>Fares follow the fare rules of their product class: " + string.Join(", ", st.Data["productClasses"].AsArray().Select(x => H(x.S("name")))) + ".</p>"));

// ---------------------------------------------------------------- fallback: log what is not served yet

async Task<IResult> Fallback(HttpRequest r, string rest, JsonNode body)
{
    Console.WriteLine($"[not served] {r.Method} {r.Path}{r.QueryString}");
    return Err(404, "stub:NotServed", "This call is not served by the stand-in: " + r.Method + " /api/" + rest);
}
// A call with no route is written to the console and answered with a 404 in the error envelope
// (stub:NotServed).
app.MapFallback(async (HttpContext ctx) =>
{
    Console.WriteLine($"[not served] {ctx.Request.Method} {ctx.Request.Path}{ctx.Request.QueryString}");
    return Err(404, "stub:NotServed", "This call is not served by the stand-in: " + ctx.Request.Method + " " + ctx.Request.Path);
});

app.Lifetime.ApplicationStarted.Register(() => Console.WriteLine("AirlineServer listening on " + string.Join(", ", app.Urls)));
app.Run();
