using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Member;
using MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Resources;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using Quabevik.MelnoRia.ViewModels;
using Quabevik.MelnoRia.ViewModels.ViewModels;
using Quabevik.MelnoRia.Views.Interfaces.ViewModels;
using NskPassenger = MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk.Passenger;
using Xamarin.Forms;
using Xunit;

namespace MelnoRia.Tests
{
    /// <summary>
    /// The passenger and document field rules a booking rests on: the passengers' dates of birth by type, the lead
    /// passenger's phone numbers, a senior's age at the last flight, the GST details, a member's travel document
    /// number.
    /// </summary>
    [Collection("app")]
    public class PassengerRulesTests
    {
        /// <summary>
        /// The in-process app for the "app" collection, so these tests run one at a time.
        /// </summary>
        readonly InProcessApp app;

        /// <summary>
        /// Waits for the countries loaded at start: a passenger form built before them keeps the empty list of
        /// nationalities that ResourcesManager then holds, for every later form.
        /// </summary>
        public PassengerRulesTests(InProcessApp app)
        {
            this.app = app;
            // Count above one shows the full list has loaded, not just a default entry.
            app.WaitFor(() => ResourcesManager.Instance.Countries?.Count > 1, "the countries loaded at start");
        }

        /// <summary>
        /// NewInstance builds a new form on each call, so one test's values never reach another.
        /// </summary>
        static GoPassengerViewModel NewPassenger() =>
            (GoPassengerViewModel)DependencyService.Get<IPassengerViewModel>(DependencyFetchTarget.NewInstance);

        [Theory]
        // each passenger of the booking gets a numbered form whose date of birth makes the passenger the type's
        // age (adult 12 to 120, child 2 to 11) from the departure until the last flight; an infant (on an
        // adult's lap) is at most 2 at the last flight
        [InlineData("OneTrip", "2027-06-10", "2027-06-10",
            "Adult 1: 2015-06-10 1906-06-11|Adult 2: 2015-06-10 1906-06-11|Child 1: 2025-06-10 2015-06-11|Infant 1: 2025-06-10")]
        [InlineData("RoundTrip", "2027-06-10", "2027-06-20",
            "Adult 1: 2015-06-10 1906-06-21|Adult 2: 2015-06-10 1906-06-21|Child 1: 2025-06-10 2015-06-21|Infant 1: 2025-06-20")]
        public void EachPassengersDateOfBirthFitsTheirTypeOverTheTrip(string trip, string departure, string ret, string forms)
        {
            // The forms need the child type, which comes from the start-up load.
            app.WaitFor(() => ResourcesManager.Instance.PassengerTypes?.Any(t => t.TypeCode == "CHD") == true, "the passenger types loaded at start");
            // Round trip out 2027-06-10, back 2027-06-20: an adult must be 12 at departure, so
            // born by 2015-06-10, and not yet 121 at return, so born from 1906-06-21; a child is
            // born between 2015-06-21 and 2025-06-10.
            var result = app.Run(() =>
            {
                var booking = BookingManager.Instance.Booking;
                booking.AdultCount = 2;
                booking.ChildCount = 1;
                booking.InfantCount = 1;
                booking.IsRoundTrip = trip == "RoundTrip";
                booking.DepartureDate = DateTime.Parse(departure);
                booking.ReturnDate = DateTime.Parse(ret);
                // The forms read the trip type from the application's properties as well as from
                // IsRoundTrip, so both are set.
                Application.Current.Properties["SelectedTrip"] = trip;
                // Three passengers, P1 and P3 adults and P2 a child; the forms come out with the
                // adults first, then the child, then the infant counted in InfantCount.
                BookingManager.Instance.Passengers = new[] { ("P1", "ADT"), ("P2", "CHD"), ("P3", "ADT") }
                    .ToDictionary(p => p.Item1, p => new NskPassenger { PassengerKey = p.Item1, TypeCode = p.Item2 });
                var passengers = (GoPassengersViewModel)DependencyService.Get<IGoPassengersViewModel>(DependencyFetchTarget.NewInstance);
                // an infant is born by today at the latest
                return string.Join("|", passengers.PassengerViewModels.Select(p => p.PaxType.TypeCode == "INF" ? $"{p.PaxTypeAndNumber}{p.MaxDOB:yyyy-MM-dd}" : $"{p.PaxTypeAndNumber}{p.MinDOB:yyyy-MM-dd} {p.MaxDOB:yyyy-MM-dd}"));
            });

            Assert.Equal(forms, result);
        }

        [Theory]
        // the nationalities offered are every country, India first, except on a route and day kept to Indian
        // nationals (Jaisalmer to Mumbai on 17 January 2020), which offers India alone
        [InlineData("2020-01-18", "IN OM AE GB US")]
        [InlineData("2020-01-17", "IN")]
        public void ThePassengersNationalitiesAreTheOnesTheFlightAllows(string departure, string nationalities)
        {
            var offered = app.Run(() =>
            {
                var booking = BookingManager.Instance.Booking;
                // The stations and date are saved and put back once the form is built, since it
                // reads them only when made.
                var (origin, destination, date) = (booking.SelectedOriginStation, booking.SelectedDestinationStation, booking.DepartureDate);
                booking.SelectedOriginStation = new Station { IATACode = "JSA" };
                booking.SelectedDestinationStation = new Station { IATACode = "BOM" };
                booking.DepartureDate = DateTime.Parse(departure);
                // Built while JSA to BOM on the given day is set, so that route and day decide the
                // nationalities offered.
                var p = NewPassenger();
                (booking.SelectedOriginStation, booking.SelectedDestinationStation, booking.DepartureDate) = (origin, destination, date);
                return string.Join(" ", p.Countries.Select(c => c.Code));
            });

            Assert.Equal(nationalities, offered);
        }

        [Fact]
        public void AMembersStoredDetailsGiveTheLeadPassengerTheNationalityOfTheirProfile()
        {
            // The lead form takes its title and type from the adult passenger type loaded at
            // start.
            app.WaitFor(() => ResourcesManager.Instance.PassengerTypes?.Any(t => t.TypeCode == "ADT") == true, "the passenger types loaded at start");
            // A "98" prefix keeps these numbers apart from those registered with "96" in
            // MemberTripsTests.
            var number = "98" + new Random().Next(10000000, 99999999);
            // Registers the member with Oman as nationality and a date of birth, which the lead
            // passenger must then take from the profile.
            using (var http = new HttpClient { BaseAddress = new Uri(Urls.ServerAddress) })
            using (var answer = http.PostAsync("api/nsk/v1/user", new StringContent(
                "{\"username\":\"91" + number + "\",\"password\":\"Secret123\",\"person\":{\"name\":{\"first\":\"Ravi\",\"last\":\"Iyer\",\"title\":\"MR\"},"
                + "\"details\":{\"nationality\":\"OM\",\"dateOfBirth\":\"1980-03-04\"},\"emailAddresses\":[{\"email\":\"" + number + "@example.com\"}],\"phoneNumbers\":[{\"number\":\"91-" + number + "\"}]}}",
                Encoding.UTF8, "application/json")).Result)
                Assert.Equal(HttpStatusCode.Created, answer.StatusCode);
            // The login runs on the app's thread, and its task is waited on here.
            Assert.True(app.Run(() => UserManagerService.Instance.LoginUser(new LoginCredentials { Credentials = new CredentialsModel { Username = "91" + number, Password = "Secret123" } })).Result.DidSucceed);
            // Logs out in finally, so a failing check does not leave later tests logged in as this
            // member.
            try
            {
                var lead = app.Run(() =>
                {
                    BookingManager.Instance.Booking.AdultCount = 1;
                    BookingManager.Instance.Booking.ChildCount = 0;
                    BookingManager.Instance.Booking.InfantCount = 0;
                    Application.Current.Properties["SelectedTrip"] = "OneTrip";
                    // A single adult, so the stored details go to the first form.
                    BookingManager.Instance.Passengers = new[] { new NskPassenger { PassengerKey = "P1", TypeCode = "ADT" } }.ToDictionary(p => p.PassengerKey);
                    var passengers = (GoPassengersViewModel)DependencyService.Get<IGoPassengersViewModel>(DependencyFetchTarget.NewInstance);
                    // The stored details arrive on the form after this returns, hence the wait
                    // below.
                    passengers.StoredDetailsChecked(true);
                    return (GoPassengerViewModel)passengers.PassengerViewModels[0];
                });
                app.WaitFor(() => lead.FirstName == "Ravi" && lead.Email != null, "the member's stored details on the lead passenger");

                // ElementAtOrDefault gives null for an index outside the list, which fails the
                // check instead of throwing.
                Assert.Equal("OM", app.Run(() => lead.Countries.ElementAtOrDefault(lead.SelectedNationalityIndex)?.Code));
            }
            finally
            {
                app.Run(() => UserManager.Instance.LogoutUser()).Wait();
            }
        }

        /// <summary>
        /// "91" without a plus counts as India too and needs ten digits; for +44, seven digits pass
        /// while three and fourteen fail; an empty number is refused.
        /// </summary>
        [Theory]
        // an Indian mobile number has exactly 10 digits; another country's 4 to 13
        [InlineData("+91", "9876543210", true)]
        [InlineData("91", "987654321", false)]
        [InlineData("+44", "2079460", true)]
        [InlineData("+44", "207", false)]
        [InlineData("+44", "20794601234567", false)]
        [InlineData("+1", "", false)]
        public void TheLeadPassengersMobileNumberFollowsItsCountryCode(string isd, string number, bool valid)
        {
            // The form is set up in one run and read in another, each on the app's thread.
            var passenger = app.Run(() =>
            {
                var p = NewPassenger();
                p.MobileIsdCode = isd;
                p.MobileNumber = number;
                return p;
            });

            Assert.Equal(valid, app.Run(() => passenger.IsMobilePhoneValid));
        }

        [Theory]
        // the emergency number may be left out; given, it has 10 digits, a dial code of up to 4 digits and an
        // area code of up to 4, and is not the passenger's own mobile number
        [InlineData("", "", "", true)]
        [InlineData("+91", "22", "9123456780", true)]
        [InlineData("+91", "22", "912345", false)]
        [InlineData("+91234", "22", "9123456780", false)]
        [InlineData("+91", "22345", "9123456780", false)]
        public void TheEmergencyNumberIsOptionalButWellFormedWhenGiven(string isd, string area, string number, bool valid)
        {
            // The mobile number is fixed and valid, so only the emergency parts change the result.
            var passenger = app.Run(() =>
            {
                var p = NewPassenger();
                p.MobileIsdCode = "+91";
                p.MobileNumber = "9876543210";
                p.EmergencyPhoneIsdCode = isd;
                p.EmergencyPhoneAreaCode = area;
                p.EmergencyPhoneNumber = number;
                return p;
            });

            Assert.Equal(valid, app.Run(() => passenger.IsEmergencyPhoneValid));
        }

        /// <summary>
        /// "+9", "19" and "876543210" joined read "+919876543210", the same as "+91" and
        /// "9876543210", so the numbers count as equal even though their parts differ.
        /// </summary>
        [Fact]
        public void TheEmergencyNumberMayNotBeTheMobileNumber()
        {
            var equal = app.Run(() =>
            {
                var p = NewPassenger();
                p.MobileIsdCode = "+91";
                p.MobileNumber = "9876543210";
                p.EmergencyPhoneIsdCode = "+9";
                p.EmergencyPhoneAreaCode = "19";
                p.EmergencyPhoneNumber = "876543210";
                return p.IsContactNumberAndEmergencyNumberEqual;
            });

            Assert.True(equal);
        }

        [Theory]
        // a senior-citizen fare needs the passenger to be 60 by the last flight: the departure of a one-way
        // trip, the return of a round trip; other fares only need a date of birth
        [InlineData("", "OneTrip", "2026-06-09", "2026-06-09", "1966-06-10", true)]
        [InlineData("SNR", "OneTrip", "2026-06-10", "2026-06-10", "1966-06-10", true)]
        [InlineData("SNR", "OneTrip", "2026-06-09", "2026-06-20", "1966-06-10", false)]
        [InlineData("SNR", "RoundTrip", "2026-06-01", "2026-06-20", "1966-06-10", true)]
        [InlineData("SNR", "RoundTrip", "2026-06-01", "2026-06-09", "1966-06-10", false)]
        public void ASeniorFareNeedsTheAgeOfSixtyByTheLastFlight(string discount, string trip, string departure, string ret, string born, bool complete)
        {
            // Someone born 1966-06-10 turns 60 on 2026-06-10: a one-way flight that day is
            // accepted and one a day earlier refused, while a round trip counts its return date
            // instead.
            var result = app.Run(() =>
            {
                var booking = BookingManager.Instance.Booking;
                booking.DiscountCode = discount;
                booking.IsRoundTrip = trip == "RoundTrip";
                booking.DepartureDate = DateTime.Parse(departure);
                booking.ReturnDate = DateTime.Parse(ret);
                Application.Current.Properties["SelectedTrip"] = trip;
                var p = NewPassenger();
                p.DOB = DateTime.Parse(born);
                var answer = p.IsDOBComplete;
                // The discount is cleared after reading, so forms built later get no senior fare.
                booking.DiscountCode = null;
                return answer;
            });

            Assert.Equal(complete, result);
        }

        [Theory]
        // checked GST details are checked in order: e-mail, company name, GST number (2-digit state, PAN, 3
        // more), state code between 1 and 38 (or 97)
        [InlineData("gst@example.org", "Acme", "27ABCDE1234F1Z5", null)]
        [InlineData("gst@example.org", "Acme", "97ABCDE1234F1Z5", null)]
        [InlineData("gst.example.org", "Acme", "27ABCDE1234F1Z5", "IsGSTCompanyEmailComplete")]
        [InlineData("", "Acme", "27ABCDE1234F1Z5", "IsGSTCompanyEmailComplete")]
        [InlineData("gst@example.org", "", "27ABCDE1234F1Z5", "IsGSTCompanyNameComplete")]
        [InlineData("gst@example.org", "Acme", "27abcde1234f1z5", "IsGSTNumberComplete")]
        [InlineData("gst@example.org", "Acme", "2ABCDE1234F1Z5", "IsGSTNumberComplete")]
        [InlineData("gst@example.org", "Acme", "39ABCDE1234F1Z5", "IsGSTNumberStateValid")]
        [InlineData("gst@example.org", "Acme", "00ABCDE1234F1Z5", "IsGSTNumberStateValid")]
        public void CheckedGstDetailsAreValidatedInOrder(string email, string name, string number, string error)
        {
            // ValidateGst returns a task, which is waited on outside the run.
            var result = app.Run(() =>
            {
                var gst = new GstViewModel { IsGstChecked = true, GSTEmail = email, GSTName = name, GSTNumber = number };
                return gst.ValidateGst();
            }).GetAwaiter().GetResult();

            // A null error means the details pass; otherwise the message must be the resource text
            // whose key names the first failing check.
            Assert.Equal(error == null, result.DidSucceed);
            if (error != null)
                Assert.Equal(app.Run(() => DependencyService.Get<IResources>().GetString(error)), result.ErrorMessage);
        }
    
        /// <summary>
        /// Lower-case letters pass; hyphens, spaces and fewer than five characters are refused.
        /// </summary>
        [Theory]
        // a member's travel document number: 5 to 30 letters and digits
        [InlineData("K1234567", true)]
        [InlineData("k12345", true)]
        [InlineData("K123", false)]
        [InlineData("K1234-567", false)]
        [InlineData("K 1234567", false)]
        [InlineData("", false)]
        public void AMembersDocumentNumberHasFiveToThirtyLettersAndDigits(string number, bool valid)
        {
            // The document view model comes new from DependencyService, and its number is set on
            // the Document it holds.
            var result = app.Run(() =>
            {
                var document = (AddMemberProfileDocumentViewModel)DependencyService.Get<IAddMemberProfileDocumentViewModel>(DependencyFetchTarget.NewInstance);
                document.Document.DocumentNumber = number;
                return document.IsDocumentNumberValid;
            });

            Assert.Equal(valid, result);
        }
}
}
