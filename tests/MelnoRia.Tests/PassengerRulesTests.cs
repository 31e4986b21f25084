using System;
using System.Linq;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Resources;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using Quabevik.MelnoRia.ViewModels;
using Quabevik.MelnoRia.ViewModels.ViewModels;
using Quabevik.MelnoRia.Views.Interfaces.ViewModels;
using Xamarin.Forms;
using Xunit;

namespace MelnoRia.Tests
{
    /// <summary>
    /// The passenger and document field rules a booking rests on: the lead passenger's phone numbers, a senior's
    /// age at the last flight, the GST details, a member's travel document number.
    /// </summary>
    [Collection("app")]
    public class PassengerRulesTests
    {
        readonly InProcessApp app;

        public PassengerRulesTests(InProcessApp app) => this.app = app;

        static GoPassengerViewModel NewPassenger() =>
            (GoPassengerViewModel)DependencyService.Get<IPassengerViewModel>(DependencyFetchTarget.NewInstance);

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
            var result = app.Run(() =>
            {
                var gst = new GstViewModel { IsGstChecked = true, GSTEmail = email, GSTName = name, GSTNumber = number };
                return gst.ValidateGst();
            }).GetAwaiter().GetResult();

            Assert.Equal(error == null, result.DidSucceed);
            if (error != null)
                Assert.Equal(app.Run(() => DependencyService.Get<IResources>().GetString(error)), result.ErrorMessage);
        }
    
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
