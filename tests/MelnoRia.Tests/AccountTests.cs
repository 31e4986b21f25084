/*
 * Drives the member account through two fixtures: Hosts, which runs a scripted list of steps on
 * the phone host and returns the screen text it printed, and InProcessApp, which runs a delegate
 * inside the app and hands back its result. AccountTests scripts whole journeys, then cuts the
 * transcript between two step echoes with Hosts.Between, so each message is checked against the
 * steps that led to it. AccountRulesTests calls the validators and view models directly. Tests
 * that create an account use a fresh random mobile number, so repeated runs do not reuse an
 * account.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.Json;
using System.Threading;
using Xunit;

namespace MelnoRia.Tests
{
    /// <summary>
    /// The member account (register, log in and out, the one-time code paths, change password), as the phone host
    /// runs it against the server stand-in.
    /// </summary>
    [Collection("hosts")]
    public class AccountTests
    {
        /// <summary>
        /// Shared by every class in the "hosts" collection, so all of them use the same running
        /// phone host and server.
        /// </summary>
        readonly Hosts hosts;

        public AccountTests(Hosts hosts) => this.hosts = hosts;

        [Fact]
        public void AMemberRegistersIsLockedOutUnlocksResetsAndChangesThePasswordWithTheAppsMessages()
        {
            // Random.Next excludes its upper bound, so the suffix always has eight digits and the
            // number ten, for example "98" + 12345678 gives 9812345678.
            var number = "98" + new Random().Next(10000000, 99999999);
            // The first list ends by asking to unlock the account and the second by asking for a
            // forgotten password; the later lists each begin by typing the {code} placeholder, so
            // each runs after a code has been sent to this number. The repeated taps after the
            // wrong password have to reach the lock, which is why the slice checked below must
            // show both the wrong-password and the locked message.
            var screen = hosts.PhoneReadingCodes(number,
                new[]
                {
                    "menu", "tap Register login", "tap 6",
                    "type UsernameEntry1 " + number, "tap 9", "pick titlePicker Mr", "type 3 Rao",
                    "type 4 " + number + "@example.com", "type PasswordEntry Secret123", "type ConfirmPasswordEntry Secret124", "tap 11", "back",
                    "type ConfirmPasswordEntry Secret123", "tap 11", "back", "type 2 Asha", "tap 11", "back", "back",
                    "type PasswordEntry Wrong1234", "tap 6", "tap 6", "tap 6", "tap 6", "tap 6", "tap 6",
                    "tap Unlock account", "type 1 " + number, "tap Unlock",
                },
                new[]
                {
                    "type 1 {code}", "tap Verify", "type ResetPasswordEntry Unlock789", "type ResetConfirmPasswordEntry Unlock789",
                    "tap Reset password", "tap Forgot password", "type UsernameEntry1 " + number, "tap Continue",
                },
                new[]
                {
                    "type 1 {code}", "tap Verify", "type ResetPasswordEntry Forgot789", "type ResetConfirmPasswordEntry Forgot789",
                    "tap Reset password", "type PasswordEntry Forgot789", "tap 6",
                    "menu", "tap 1", "tap Change Password", "tap Back to home", "menu", "tap 1", "tap Change Password", "type OldPasswordEntry Forgot789",
                    "type ChangePasswordEntry Changed789", "type ChangeConfirmPasswordEntry Changed789", "tap 6",
                    "wait Password is changed successfully", "tap Logout", "menu", "tap Register login", "type UsernameEntry1 " + number, "type PasswordEntry Changed789", "tap 6", "menu",
                });

            // Tapping the form's button with nothing filled in gives the required-fields warning
            // before any username is typed.
            Assert.Contains("(toast Warning: Required fields Required login fields error)", Hosts.Between(screen, "tap Register login", "type UsernameEntry1"));
            Assert.Contains("(toast Error: Error Password and Confirm Password should be the same)", Hosts.Between(screen, "type ConfirmPasswordEntry Secret124", "type ConfirmPasswordEntry Secret123"));
            Assert.Contains("(toast Error: Error First name cannot be empty.)", Hosts.Between(screen, "type ConfirmPasswordEntry Secret123", "type 2 Asha"));
            // The slice covers every login tap made with the wrong password, so the
            // incorrect-password toast and the lock toast must both fall inside it.
            var lockedOut = Hosts.Between(screen, "type PasswordEntry Wrong1234", "tap Unlock account");
            Assert.Contains("(toast Error: Error The username or password is incorrect.)", lockedOut);
            Assert.Contains("(toast Error: Error The account is locked.)", lockedOut);
            Assert.Contains("Your account is unlocked successfully", Hosts.Between(screen, "type ResetConfirmPasswordEntry Unlock789", "tap Forgot password"));
            // The slice stops at the first menu step after the reset, so it holds both the reset's
            // answer and the login made with the new password.
            var forgot = Hosts.Between(screen, "type ResetConfirmPasswordEntry Forgot789", "menu");
            Assert.Contains("Password changed.", forgot);
            Assert.Contains("(toast Info: Login successful Login successful)", forgot);
            // The first "tap 1" opens the member's profile, which shows the email given at
            // registration.
            Assert.Contains(number + "@example.com", Hosts.Between(screen, "tap 1", "tap Change Password"));
            Assert.Contains("== Home page ==", Hosts.Between(screen, "tap Back to home", "menu"));
            Assert.Contains("Password is changed successfully", Hosts.Between(screen, "type ChangeConfirmPasswordEntry Changed789", "tap Logout"));
            // Runs from the last login to the transcript's end; a "Log out" entry in the menu
            // shows that the member is signed in.
            var last = Hosts.Between(screen, "type PasswordEntry Changed789", "quit");
            Assert.Contains("(toast Info: Login successful Login successful)", last);
            Assert.Contains("- Log out", last);
        }

        [Fact]
        public void TheResetPasswordLaunchOpensChangePasswordWhichEndsInTheAppsMessageForAGuestAndGoesBackHome()
        {
            // No member is signed in and the two new passwords differ, so the change ends in an
            // error toast; only the toast's error prefix is checked, so any of the app's error
            // messages passes.
            var screen = hosts.Launched("ResetPasswordFlag", "type ChangePasswordEntry New12345", "type ChangeConfirmPasswordEntry Temp12345",
                "tap Change Password", "tap Back to home");

            Assert.Contains("(toast Error: Error ", Hosts.Between(screen, "tap Change Password", "tap Back to home"));
            Assert.Contains("== Home page ==", Hosts.Between(screen, "tap Back to home", "quit"));
        }

        [Fact]
        public void AMembersProfileShowsTheirDetailsOffersAndKeepsTheirPassengersDocumentsAndSeatPreference()
        {
            // A "97" prefix keeps this account apart from the ones made by the registration test.
            var number = "97" + new Random().Next(10000000, 99999999);
            // Creates the member straight through the server's user API instead of the register
            // screens. The stored username carries 91 in front of the number, while the phone logs
            // in with the bare number. The Created check stops the test before any phone step if
            // the account could not be made.
            using (var http = new HttpClient { BaseAddress = new Uri(hosts.ServerAddress) })
            using (var answer = http.PostAsync("api/nsk/v1/user", new StringContent(
                "{\"username\":\"91" + number + "\",\"password\":\"Secret123\",\"person\":{\"name\":{\"first\":\"Ravi\",\"last\":\"Iyer\"},"
                + "\"emailAddresses\":[{\"email\":\"" + number + "@example.com\"}],\"phoneNumbers\":[{\"number\":\"91-" + number + "\"}]}}",
                System.Text.Encoding.UTF8, "application/json")).Result)
                Assert.Equal(HttpStatusCode.Created, answer.StatusCode);

            var screen = hosts.Phone("menu", "tap Register login", "type UsernameEntry1 " + number, "type PasswordEntry Secret123", "tap 6",
                "menu", "tap 1", "tap Passenger Details", "pick TitlePicker Mr", "type 2 Arun", "type 3 Iyer", "pick GenderPicker Male",
                "tap Add passenger", "tap Add new passenger", "back", "tap Passenger Details", "back",
                "tap My Document", "pick DocPicker Passport", "type DocNumber K1234567", "pick IssueCountryPicker India", "pick CountryPicker India",
                "pick DatePickerValidFrom 2020-01-01", "pick DatePickerValidTill 2030-01-01", "tap Save document", "back", "tap My offers", "back",
                "tap Manage Seat Preference", "tap Front", "tap Window", "tap Save", "tap Manage Seat Preference", "tap Save");

            var profile = Hosts.Between(screen, "tap 1", "tap Passenger Details");
            Assert.Contains("Ravi", profile);
            Assert.Contains(number + "@example.com", profile);
            Assert.Contains("(toast Info: Passengers Passenger added.)", Hosts.Between(screen, "tap Add passenger", "back"));
            // LastIndexOf finds the second visit to Passenger Details, after the add, so the list
            // read there must contain the new passenger.
            var reopened = screen.Substring(screen.LastIndexOf("> tap Passenger Details", StringComparison.Ordinal));
            Assert.Contains("- Arun Iyer Edit Delete", Hosts.Between(reopened, "tap Passenger Details", "back"));
            Assert.DoesNotContain("No saved passengers", Hosts.Between(reopened, "tap Passenger Details", "back"));
            // The add-new form must open empty, with its placeholder showing and not the passenger
            // saved just before.
            var next = Hosts.Between(screen, "tap Add new passenger", "back");
            Assert.Contains("<_First name_>", next);
            Assert.DoesNotContain("<Arun>", next);
            var document = Hosts.Between(screen, "tap Save document", "back");
            Assert.Contains("(toast Info: Documents Passport is added successfully)", document);
            // The document number is shown masked: K1234567 keeps its first two and last two
            // characters and becomes K1XXXX67.
            Assert.Contains("K1XXXX67", document);
            // Needs the offers heading followed by at least one line that ends in ": code" and a
            // word.
            Assert.Matches(@"== MY OFFERS ==[^\n]*\n.+: code \w+\n", Hosts.Between(screen, "tap My offers", "back"));
            Assert.Contains("Seat preference added successfully", Hosts.Between(screen, "tap Save", "quit"));
            // The page opened again reads back the saved choice, so its Save keeps it.
            using (var http = new HttpClient { BaseAddress = new Uri(hosts.ServerAddress) })
            {
                // Reads the member's LastPersonKey from the user lookup, then that person's stored
                // seat preference, so the check covers what the server saved and not only what the
                // page showed.
                var personKey = (string)System.Text.Json.Nodes.JsonNode.Parse(http.GetStringAsync("api/users/FindUser?username=91" + number).Result)["data"]["LastPersonKey"];
                var saved = http.GetStringAsync("api/user/getseatpreference?personKey=" + personKey).Result;
                Assert.Contains("\"code\":\"FRONT\",\"value\":\"Location\"", saved);
                Assert.Contains("\"code\":\"true\",\"value\":\"WINDOW\"", saved);
            }
        }

    }
}

namespace MelnoRia.Tests
{
    using System.Collections.Generic;
    using MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
    using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
    using MelnoRia.Services.DllCode.ViewAbstractions.Behaviours;
    using Quabevik.MelnoRia.ViewModels.ViewModels;
    using Xamarin.Forms;

    /// <summary>
    /// The rules the account screens rest on: the password policy (register, reset, change), the mobile number a
    /// one-time code is sent to.
    /// </summary>
    [Collection("app")]
    public class AccountRulesTests
    {
        /// <summary>
        /// Shared by every class in the "app" collection, which all run against one app instance.
        /// </summary>
        readonly InProcessApp app;

        public AccountRulesTests(InProcessApp app) => this.app = app;

        [Theory]
        [InlineData("Secret123", true)]
        [InlineData("Secre12", false)]
        [InlineData("SecretWord", false)]
        [InlineData("12345678", false)]
        [InlineData("Secret1234567890x", false)]
        [InlineData("", false)]
        public void APasswordHasEightToSixteenCharactersWithALetterAndADigit(string password, bool valid)
        {
            // Each failing case breaks one rule: "Secre12" has seven characters, "SecretWord" has
            // no digit, "12345678" has no letter, "Secret1234567890x" has seventeen characters,
            // and the empty string fails as well.
            Assert.Equal(valid, PasswordValidatorBehavior.IsThisValid(password));
        }

        [Theory]
        [InlineData("+91", "9876543210", true)]
        [InlineData("+91", "987654321", false)]
        [InlineData("+91", "98765432101", false)]
        [InlineData("+971", "5012", true)]
        [InlineData("+971", "501", false)]
        [InlineData("+971", "50123456789012", false)]
        [InlineData("+91", "98765abcde", false)]
        [InlineData("+91", "", false)]
        public void TheForgotPasswordCodeGoesToTenDigitsInIndiaAndFourToThirteenElsewhere(string isd, string number, bool valid)
        {
            var result = app.Run(() =>
            {
                // The ISD code decides which length rule applies: with +91 exactly ten digits
                // pass, so nine and eleven fail; with +971 four to thirteen pass, so "5012" passes
                // while three or fourteen digits fail. Letters and an empty number fail with
                // either code.
                var vm = new GoForgotPasswordViewModel { ISDCode = isd, UserName = number };
                return vm.IsMobilePhoneValid;
            });

            Assert.Equal(valid, result);
        }

        [Fact]
        public void AnAccountCallMadeWhileAnotherIsUnderWayIsRefusedAndSoIsTheOneAfterIt()
        {
            // ToArray starts all three calls inside one Run before any of them completes. The
            // second and third begin while the first is still under way, so both must come back
            // refused, and the first is read only after them.
            var calls = app.Run(() => new[] { "a@example.com", "b@example.com", "c@example.com" }.Select(UserManagerService.Instance.GetAgentStatus).ToArray());

            Assert.False(calls[1].Result.DidSucceed);
            Assert.False(calls[2].Result.DidSucceed);
            Assert.True(calls[0].Result.DidSucceed);
        }

        [Fact]
        public void ASignUpTellsOfTheNewMembersEmailAndARefusedOneOfNothing()
        {
            // The form's title list comes from the resources loaded at start, so the test waits
            // until they are there.
            app.WaitFor(() => ResourcesManager.Instance.Titles?.Count > 0, "the titles loaded at start");
            var number = "95" + new Random().Next(10000000, 99999999);
            var told = new List<string>();
            var form = app.Run(() =>
            {
                // The list itself is the subscriber, and it collects every email sent with
                // "OnSuccessfulSignup".
                MessagingCenter.Subscribe<GoRegisterViewModel, string>(told, "OnSuccessfulSignup", (_, email) => told.Add(email));
                return new GoRegisterViewModel { Titles = ResourcesManager.Instance.Titles, SelectedTitle = "Mr", FirstName = "Ravi", LastName = "Iyer",
                    Username = number + "@example.com", ISD = "+91", MobileNumber = number, Password = "Secret123", Dob = new DateTime(1990, 1, 1) };
            });

            // The second call sends the same member again and must be refused. Because only one
            // email is collected, a refused sign-up must send no message.
            Assert.True(app.Run(form.RegisterUser).Result.DidSucceed);
            Assert.False(app.Run(form.RegisterUser).Result.DidSucceed);
            Assert.Equal(new[] { number + "@example.com" }, told);
        }
    }
}
