// Stands in for the reservation system's and the airline web API's stores: sessions, members, bookings, the generated schedule and prices.
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace AirlineServer;

public static class J
{
    /// <summary>Case-insensitive member of an object (the app sends PascalCase and camelCase alike); null when absent.</summary>
    public static JsonNode G(this JsonNode n, string name)
    {
        if (n is not JsonObject o) return null;
        foreach (var kv in o) if (string.Equals(kv.Key, name, StringComparison.OrdinalIgnoreCase)) return kv.Value;
        return null;
    }
    public static JsonNode P(this JsonNode n, params string[] path) { foreach (var p in path) n = n?.G(p); return n; }
    public static string S(this JsonNode n, params string[] path)
    {
        var v = n.P(path);
        if (v is JsonValue jv) return jv.TryGetValue(out string s) ? s : jv.ToJsonString().Trim('"');
        return null;
    }
    /// <summary>The text of a value node, whatever its JSON kind; null for objects and arrays.</summary>
    public static string Str(this JsonNode n) => n is JsonValue v ? (v.TryGetValue(out string s) ? s : v.ToJsonString().Trim('"')) : null;
    public static int I(this JsonNode n, string name, int d = 0) => int.TryParse(n.S(name), out var i) ? i : d;
    public static JsonNode Node(object o) => JsonSerializer.SerializeToNode(o, Web);
    public static readonly JsonSerializerOptions Web = new(JsonSerializerDefaults.Web) { PropertyNamingPolicy = null, Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping };
    public static IEnumerable<JsonNode> Items(this JsonNode n) => n is JsonArray a ? a : n is JsonObject o ? o.Select(kv => kv.Value) : Enumerable.Empty<JsonNode>();
}

public class Flight
{
    public string Carrier, Number, Origin, Destination;
    public DateTime Departure, Arrival;
    public string Key => $"{Carrier}~{Number}~{Origin}~{Departure:yyyyMMddHHmm}~{Destination}~{Arrival:yyyyMMddHHmm}";
    public string SegmentKey => Key + "~S";
    public string LegKey => Key + "~L";
    public static Flight FromKey(string key)
    {
        if (string.IsNullOrEmpty(key)) return null;
        var p = key.Split('~');
        if (p.Length < 6) return null;
        DateTime.TryParseExact(p[3], "yyyyMMddHHmm", null, System.Globalization.DateTimeStyles.None, out var dep);
        DateTime.TryParseExact(p[5], "yyyyMMddHHmm", null, System.Globalization.DateTimeStyles.None, out var arr);
        return new Flight { Carrier = p[0], Number = p[1], Origin = p[2], Departure = dep, Destination = p[4], Arrival = arr };
    }
}

public class Pax
{
    public string Key, Type = "ADT", Title, First, Last, Middle, Gender, Nationality, Residence;
    public DateTime? Dob;
    public JsonObject Infant;
    public List<JsonObject> Documents = new();
    public List<JsonObject> Addresses = new();
    public Pax Copy() { var p = (Pax)MemberwiseClone(); p.Infant = (JsonObject)Infant?.DeepClone(); p.Documents = Documents.Select(d => (JsonObject)d.DeepClone()).ToList(); p.Addresses = Addresses.Select(a => (JsonObject)a.DeepClone()).ToList(); return p; }
}

public class SsrItem { public string Key, PaxKey, SegmentKey, Code; public decimal Amount; }
public class Payment { public string Key, Method, Currency, Status, Gateway, RedirectUrl; public decimal Amount; public DateTime Created; public JsonNode Fields; }
public class BookedJourney { public Flight Flight; public string ProductClass; public string FareKey; }

public class Booking
{
    public string Key = Guid.NewGuid().ToString("N"), RecordLocator, Currency = "INR", Status = "Default", PromoCode;
    public DateTime Created = DateTime.UtcNow;
    public List<BookedJourney> Journeys = new();
    public List<Pax> Passengers = new();
    public Dictionary<string, JsonObject> Contacts = new();
    public List<SsrItem> Ssrs = new();
    public Dictionary<string, string> Seats = new();        // paxKey|segmentKey -> unit designator
    public HashSet<string> CheckedIn = new();               // paxKey|segmentKey
    public HashSet<string> FreeSeats = new();               // paxKey|segmentKey of seats given at check-in, not charged
    public List<Payment> Payments = new();
    public List<JsonObject> Comments = new();
    public Dictionary<string, JsonObject> AddOns = new();
    public string Owner;                                     // member username that booked it

    /// <summary>The copy a session works on until it commits; its payments are the same records, as the gateway's word on them holds for both.</summary>
    public Booking Copy()
    {
        var c = (Booking)MemberwiseClone();
        c.Journeys = Journeys.Select(j => new BookedJourney { Flight = j.Flight, ProductClass = j.ProductClass, FareKey = j.FareKey }).ToList();
        c.Passengers = Passengers.Select(p => p.Copy()).ToList();
        c.Contacts = Contacts.ToDictionary(kv => kv.Key, kv => (JsonObject)kv.Value.DeepClone());
        c.Ssrs = new(Ssrs); c.Seats = new(Seats); c.CheckedIn = new(CheckedIn); c.FreeSeats = new(FreeSeats); c.Payments = new(Payments);
        c.Comments = Comments.Select(x => (JsonObject)x.DeepClone()).ToList();
        c.AddOns = AddOns.ToDictionary(kv => kv.Key, kv => (JsonObject)kv.Value.DeepClone());
        return c;
    }
}

public class Member
{
    public string Username, Password, PersonKey, CustomerNumber, Title, First, Last, Gender, Email, Phone, Nationality;
    public DateTime? Dob;
    public bool Locked, Disabled;
    public int FailedLogons;
    public string SeatLocation, SeatPreference;
    public List<JsonObject> Documents = new(), StoredPayments = new(), Passengers = new(), Addresses = new(), Phones = new(), Preferences = new(), RecentSearches = new();
}

public class Session { public string Token; public string Member; public Booking Booking; public DateTime LastUsed = DateTime.UtcNow; }

public class State
{
    public readonly JsonNode Data;
    public readonly object Gate = new();
    public readonly Dictionary<string, Session> Sessions = new();
    public readonly Dictionary<string, Member> Members = new(StringComparer.OrdinalIgnoreCase);
    public readonly Dictionary<string, Booking> Bookings = new(StringComparer.OrdinalIgnoreCase);
    public readonly Dictionary<string, string> Otps = new(StringComparer.OrdinalIgnoreCase);
    public readonly Dictionary<string, string> GatewayStatus = new(StringComparer.OrdinalIgnoreCase); // payment/transaction key -> status set by a test
    public string Carrier => Data.S("carrierCode");
    public const int IdleTimeoutMinutes = 20;

    public State(string dataFile) { Data = JsonNode.Parse(File.ReadAllText(dataFile)); }

    public static string NewKey(int len = 6, string alphabet = "ABCDEFGHJKLMNPQRSTUVWXYZ23456789")
    {
        var sb = new StringBuilder();
        for (int i = 0; i < len; i++) sb.Append(alphabet[RandomNumberGenerator.GetInt32(alphabet.Length)]);
        return sb.ToString();
    }
    public static string NewOtp() => RandomNumberGenerator.GetInt32(100000, 1000000).ToString();
    public static int Hash(string s) { int h = 17; foreach (var c in s) h = unchecked(h * 31 + c); return Math.Abs(h % 100000); }

    public JsonNode Station(string code) => Data["stations"].AsArray().FirstOrDefault(s => string.Equals(s.S("code"), code, StringComparison.OrdinalIgnoreCase));
    public JsonNode Country(string code) => Data["countries"].AsArray().FirstOrDefault(s => string.Equals(s.S("code"), code, StringComparison.OrdinalIgnoreCase));
    public JsonNode Ssr(string code) => Data["ssrs"].AsArray().FirstOrDefault(s => string.Equals(s.S("code"), code, StringComparison.OrdinalIgnoreCase));
    public bool International(string o, string d) => Station(o)?.S("country") != Station(d)?.S("country");

    public IEnumerable<(string o, string d)> Markets()
    {
        foreach (var m in Data["markets"].AsArray()) { var a = m.AsArray(); yield return ((string)a[0], (string)a[1]); yield return ((string)a[1], (string)a[0]); }
    }
    public bool Serves(string o, string d) => Markets().Any(m => m.o.Equals(o, StringComparison.OrdinalIgnoreCase) && m.d.Equals(d, StringComparison.OrdinalIgnoreCase));

    public double DistanceKm(string o, string d)
    {
        var a = Station(o); var b = Station(d);
        if (a == null || b == null) return 0;
        double r(double x) => x * Math.PI / 180;
        double la1 = r((double)a["lat"]), la2 = r((double)b["lat"]), dl = r((double)b["lon"] - (double)a["lon"]), dla = la2 - la1;
        var h = Math.Sin(dla / 2) * Math.Sin(dla / 2) + Math.Cos(la1) * Math.Cos(la2) * Math.Sin(dl / 2) * Math.Sin(dl / 2);
        return 6371 * 2 * Math.Asin(Math.Sqrt(h));
    }
    int OffsetMinutes(string station)
    {
        var tz = Station(station)?.S("timeZone");
        var z = Data["timeZones"].AsArray().FirstOrDefault(t => t.S("code") == tz);
        return z == null ? 0 : (int)z["utcOffsetMinutes"];
    }
    public DateTime ToUtc(string station, DateTime local) => local.AddMinutes(-OffsetMinutes(station));

    /// <summary>The day's flights of a market: count, times and numbers follow from the route, the duration from the distance.</summary>
    public List<Flight> Schedule(string o, string d, DateTime date)
    {
        o = o?.ToUpperInvariant(); d = d?.ToUpperInvariant();
        var list = new List<Flight>();
        if (o == null || d == null || !Serves(o, d)) return list;
        var markets = Data["markets"].AsArray().Select(m => m.AsArray()).ToList();
        int idx = markets.FindIndex(m => ((string)m[0] == o && (string)m[1] == d) || ((string)m[0] == d && (string)m[1] == o));
        bool reverse = (string)markets[idx][0] != o;
        int h = Hash(o + d);
        int count = 2 + h % 3;
        int minutes = (int)(35 + DistanceKm(o, d) / 12.5);
        for (int i = 0; i < count; i++)
        {
            var depLocal = date.Date.AddHours(6 + i * (16.0 / count)).AddMinutes(h % 40 + (reverse ? 25 : 0));
            depLocal = depLocal.AddMinutes(-(depLocal.Minute % 5));
            var arrLocal = depLocal.AddMinutes(minutes + OffsetMinutes(d) - OffsetMinutes(o));
            list.Add(new Flight { Carrier = Carrier, Number = (100 + idx * 10 + i * 2 + (reverse ? 1 : 0)).ToString(), Origin = o, Destination = d, Departure = depLocal, Arrival = arrLocal });
        }
        return list;
    }

    public JsonNode ProductClass(string code) => Data["productClasses"].AsArray().FirstOrDefault(p => p.S("code") == code) ?? Data["productClasses"][0];

    /// <summary>Fare per adult in INR: distance, how soon the flight leaves, the weekday and the product class.</summary>
    public decimal FareAmount(Flight f, string productClass, string paxType = "ADT")
    {
        var km = DistanceKm(f.Origin, f.Destination);
        decimal baseFare = 1500 + (decimal)km * 3.1m;
        var days = (f.Departure.Date - DateTime.UtcNow.Date).TotalDays;
        decimal soon = days < 7 ? 1.6m : days < 21 ? 1.25m : 1m;
        decimal weekday = f.Departure.DayOfWeek is DayOfWeek.Friday or DayOfWeek.Sunday ? 1.15m : 1m;
        decimal hour = f.Departure.Hour < 8 || f.Departure.Hour > 20 ? 0.9m : 1m;
        decimal mult = (decimal)(double)ProductClass(productClass)["multiplier"];
        decimal amount = Math.Round(baseFare * soon * weekday * hour * mult / 10) * 10;
        return paxType == "CHD" ? Math.Round(amount * 0.9m) : paxType == "INFT" ? 0 : amount;
    }
    public decimal Tax(decimal fare, Flight f) => Math.Round(fare * (International(f.Origin, f.Destination) ? 0.12m : 0.05m)) + 236;

    public decimal Convert(decimal inr, string currency)
    {
        var c = Data["currencies"].AsArray().FirstOrDefault(x => x.S("code") == currency);
        if (c == null) return inr;
        return Math.Round(inr * (decimal)(double)c["perINR"], (int)c["decimals"]);
    }

    public int SeatsLeft(Flight f, string productClass)
    {
        int cap = (int)ProductClass(productClass)["seats"];
        int sold = Bookings.Values.Where(b => b.Status != "Cancelled").Sum(b => b.Journeys.Count(j => j.Flight.Key == f.Key && j.ProductClass == productClass) * b.Passengers.Count);
        return Math.Max(0, cap - Hash(f.Key + productClass) % (cap / 2) - sold);
    }

    // Seat map: 30 rows of A-F; rows 1-2 are business, 1-5 and exit rows 12-13 cost more. Taken seats are the ones other bookings hold.
    public static readonly string Columns = "ABCDEF";
    public decimal SeatPrice(int row, char col) => row <= 2 ? 1200 : row <= 5 || row is 12 or 13 ? 600 : col is 'A' or 'F' ? 300 : col is 'C' or 'D' ? 250 : 150;
    public bool SeatTaken(string segmentKey, string designator, Booking except)
        => Bookings.Values.Concat(Sessions.Values.Select(s => s.Booking)).Where(b => b != null && b.Key != except?.Key && b.Status != "Cancelled")
            .Any(b => b.Seats.Any(kv => kv.Key.EndsWith("|" + segmentKey) && kv.Value == designator));

    public Session SessionOf(HttpRequest req)
    {
        var auth = req.Headers.Authorization.ToString();
        if (auth.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase)) auth = auth[7..];
        if (string.IsNullOrEmpty(auth)) return null;
        lock (Gate)
        {
            if (!Sessions.TryGetValue(auth, out var s)) return null;
            if (DateTime.UtcNow - s.LastUsed > TimeSpan.FromMinutes(IdleTimeoutMinutes)) { Sessions.Remove(auth); return null; }
            s.LastUsed = DateTime.UtcNow;
            return s;
        }
    }
    public Member MemberOf(HttpRequest req) { var s = SessionOf(req); lock (Gate) return s?.Member != null && Members.TryGetValue(s.Member, out var m) ? m : null; }

    public string NewRecordLocator() { string r; do r = NewKey(); while (Bookings.ContainsKey(r)); return r; }
}
