/*
 * Extends the base passenger service with booking calls for the primary contact, passenger
 * nationality, adult and infant passport documents, and wheelchair SSRs. Each call goes through
 * the inherited Get/Post/Put/Patch request helpers and is checked with ValidateResponse. Several
 * methods read the local passenger list from GetPassengersModel, build a payload from it and send
 * it. After a successful document write they fetch the server copy again, so the local model is
 * overwritten with fresh travel documents. The shared IsRunning flag gates some calls: while it is
 * set, AddOrUpdatePrimaryContactAsync, AddTravelDocument and RefreshTravelDocuments return success
 * without sending anything.
 */
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Payloads.nsk;
using MelnoRia.Services.DllCode.MobileServices.Models.Payloads.nsk.Booking;
using MelnoRia.Services.DllCode.MobileServices.Models.Payloads.nsk.Passengers;
using MelnoRia.Services.DllCode.MobileServices.Models.Payloads.nsk.Person;
using MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.ViewAbstractions;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces;
using Newtonsoft.Json.Linq;
using Quabevik.MelnoRia.Services.GoConstants;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Xamarin.Forms;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;


namespace Quabevik.MelnoRia.Services.Services
{
  /// <summary>
  /// Several base PassengerService methods are hidden with new rather than overridden, so a caller
  /// holding a PassengerService reference gets the base versions of those; only
  /// RefreshTravelDocuments is a true override.
  /// </summary>
  public class GoPasssengerService : PassengerService, IGoPassengerService
  {
    static IGoPassengerService _Goinstance;
    /// <summary>
    /// Once a non-null instance is cached, later reads return it without asking DependencyService
    /// again.
    /// </summary>
    public static IGoPassengerService GoInstance
    {
      get
      {
        if (_Goinstance == null)
        {
          _Goinstance = DependencyService.Get<IGoPassengerService>(DependencyFetchTarget.GlobalInstance);
        }
        return _Goinstance;
      }

    }

    /// <summary>
    /// Writes the booking's primary contact, choosing PUT or POST by first asking the server
    /// whether one already exists, and guarantees the payload carries a type 1 phone number.
    /// </summary>
    public new async Task<Result> AddOrUpdatePrimaryContactAsync(BookingContact bookingContact)
    {
      // Treats a call already in flight as success so a second caller sees no error; this call's
      // contact is not sent.
      if (IsRunning)
      {
        return new Result { DidSucceed = true };
      }
      if (bookingContact == null)
      {
        return new Result { DidSucceed = false };
      }
      // A successful GET is taken to mean the primary contact exists and selects PUT below; any
      // failed GET, network failures included, selects POST.
      var PrimaryContactResult = await VerifyPrimaryContactExists();

      ContactPayload bookingContactPayload = bookingContact.ConvertToPayload();
      // Only type 1 numbers are handled: an existing one with an empty number gets the
      // placeholder, and if none exists one is added carrying it.
      PhoneNumberPayload phoneNUm = bookingContactPayload?.PhoneNumbers?.FirstOrDefault(x => x.Type == 1);
      if (phoneNUm != null)
      {
        if (string.IsNullOrEmpty(phoneNUm.Number))
        {
          // Ten zeros fill the number so the type 1 entry is never empty.
          phoneNUm.Number = "0000000000";
        }
      }
      else
      {
        if (bookingContactPayload?.PhoneNumbers == null)
        {
          bookingContactPayload.PhoneNumbers = new List<PhoneNumberPayload>();
        }
        bookingContactPayload.PhoneNumbers.Add(new PhoneNumberPayload
        {
          Type = 1,
          Number = "0000000000"

        });
      }

      // Set here, after VerifyPrimaryContactExists has set and cleared the flag itself, so it
      // stays true across the PUT or POST.
      IsRunning = true;
      // Links the contact to the signed-in profile's customer number when one is present;
      // otherwise the converted payload's value is left as it is.
      if (!string.IsNullOrEmpty(UserManager.Instance.Profile?.Person?.CustomerNumber))
      {
        bookingContactPayload.CustomerNumber = UserManager.Instance.Profile?.Person?.CustomerNumber;
      }
      Result<HttpResponseMessage> response;
      if (PrimaryContactResult.DidSucceed)
        response = await PutRequest(Urls.BookingContactsPrimary, true, bookingContactPayload, true);
      else
        response = await PostRequest(Urls.BookingContactsPrimary, true, bookingContactPayload, true);
      IsRunning = false;
      Result result = await ValidateResponse(response);
      if (!result.DidSucceed)
      {
        return result;
      }
      return new Result { DidSucceed = true };
    }

    /// <summary>
    /// Reads the primary contact with a GET and returns the validation failure as is, or a fresh
    /// success; the response body is not read.
    /// </summary>
    public async Task<Result> VerifyPrimaryContactExists()
    {
      IsRunning = true;

      Result<HttpResponseMessage> response = await GetRequest(Urls.BookingContactsPrimary, true);
      Result result = await ValidateResponse(response);
      IsRunning = false;
      if (!result.DidSucceed)
      {
        return result;
      }
      return new Result { DidSucceed = true };
    }

    /// <summary>
    /// Sends the passenger's passport document to the server, then reloads that passenger's
    /// documents so the local model matches what the server stored.
    /// </summary>
    public new async Task<Result> AddTravelDocument(string passengerKey)
    {
      if (IsRunning)
      {
        return new Result { DidSucceed = true };
      }

      IsRunning = true;

      Result<HttpResponseMessage> response;
      try
      {
        Passenger pax = GetPassengersModel().Passengers.FirstOrDefault(x => x.PassengerKey.Equals(passengerKey));
        // Only a document whose DocTypeCode equals the passport code is chosen; with none, td is
        // null and is passed to BuildTravelDocumentPayload as it is.
        PassengerTravelDocument td = pax?.TravelDocuments?.Items?.FirstOrDefault(td => td.DocTypeCode.Equals(Constants.TravelDocumentTypeCodes.PassportCode));
        response = await PostRequest(string.Format(Urls.BookingPassengersDocuments, passengerKey), true, BuildTravelDocumentPayload(td), true);
      }
      finally
      {
        // Cleared in finally so a throw from the lookup or the POST does not leave the flag set
        // and block later calls.
        IsRunning = false;
      }
      IsRunning = false;
      Result result = await ValidateResponse(response);
      if (!result.DidSucceed)
      {
        return result;
      }
      try
      {
        // Runs after IsRunning was cleared, which RefreshTravelDocuments needs; with the flag
        // still set it would return success without fetching.
        result = await RefreshTravelDocuments(passengerKey);
        if (!result.DidSucceed)
        {
          return result;
        }
        return new Result { DidSucceed = true };
      }
      catch (Exception ex)
      {
        GoAppCenter.Instance.SendException(ex);
        // If the refresh throws, the failure returned is built from the earlier POST response
        // rather than from the refresh.
        return await GetFirstError(response.ResponseObject);
      }
      finally
      {
        IsRunning = false;
      }
    }

    /// <summary>
    /// Sends the passenger's name, gender and nationality with a PATCH, reporting a network problem
    /// separately from other failures.
    /// </summary>
    public new async Task<Result> AddPassengerNationality(string passengerKey)
    {
      PassengerPayload pp = BuildPassengersPassengerPayload(passengerKey);
      if (pp != null)
      {
        // BuildPassengersPassengerPayload returns an empty PassengerPayload rather than null when
        // the passenger is missing or the lookup throws, so this first-name check is what skips
        // the request in those cases.
        if (!string.IsNullOrEmpty(pp?.Name?.First))
        {
          // Built by plain concatenation, so the key is appended directly to
          // Urls.BookingPassengers.
          string url = Urls.BookingPassengers + pp.Key;

          Result<HttpResponseMessage> response = await PatchRequest(url, true, pp, true);
          Result result = await ValidateResponse(response);
          if (result?.DidSucceed == true)
          {
            return new Result { DidSucceed = true, IsNetworkProblem = false };
          }
          // A failure counts as a network problem only when validation said so; every other
          // failure falls through to the generic result below.
          if (result.IsNetworkProblem)
          {
            return new Result { DidSucceed = false, IsNetworkProblem = true };
          }
        }
      }
      return new Result
      {
        DidSucceed = false,
        IsNetworkProblem = false
      };
    }

    /// <summary>
    /// Builds the PATCH payload for one passenger, filling defaults for gender and nationality; any
    /// exception is reported and an empty payload returned.
    /// </summary>
    public PassengerPayload BuildPassengersPassengerPayload(string PaxKey)
    {

      Passenger pass;
      try
      {
        PassengersModel pModel = GetPassengersModel();
        if (pModel?.Passengers != null)
        {
          pass = pModel?.Passengers?.FirstOrDefault(x => x.PassengerKey == PaxKey);

          if (pass != null)
          {
            Gender gender = pass.Info?.Gender ?? Gender.Male;

            // A missing gender or one below Gender.Male becomes Gender.Male, and an empty
            // nationality becomes "IN"; for example, a passenger with no Info yields Gender.Male
            // and "IN".
            var result = new PassengerPayload()
            {
              Name = pass.Name.ConvertToPayload(),
              Key = pass.PassengerKey,
              Info = new PassengerInfo()
              {
                Gender = gender < Gender.Male ? Gender.Male : gender,
                Nationality = string.IsNullOrEmpty(pass.Info?.Nationality) ? "IN" : pass.Info.Nationality,
              }
            };

            return result;
          }
        }

      }
      catch (Exception ex)
      {
        GoAppCenter.Instance.SendException(ex);
      }
      return new PassengerPayload();

    }
    /// <summary>
    /// Writes a passenger's infant record, then its passport document, then reloads the infant's
    /// documents; it does nothing unless the passenger has an infant with at least one travel
    /// document.
    /// </summary>
    public async Task<Result> AddInfantTravelDocument(string passengerKey)
    {
      try
      {
        PassengersModel pModel = GetPassengersModel();
        if (pModel?.Passengers != null)
        {
          Passenger pax = pModel?.Passengers?.FirstOrDefault(x => x.PassengerKey == passengerKey);
          if (pax != null && pax?.Infant != null)
          {
            var infantPassengerPayload = new Dictionary<string, InfantPayload>();
            if (pax.Infant != null && pax.Infant?.TravelDocuments?.Items?.Any() == true)
            {
              // Copies the first document's nationality when the infant has none; this replaces
              // the whole Info object, so other Info values on the infant are dropped.
              if (string.IsNullOrEmpty(pax.Infant?.Info?.Nationality))
              {
                pax.Infant.Info = new PassengerInfo
                {
                  Nationality = pax.Infant.TravelDocuments?.Items?.FirstOrDefault()?.Nationality ?? ""
                };
              }
              var infantPayload = new InfantPayload
              {
                DateOfBirth = pax.Infant.DateOfBirth,
                TravelDocuments = pax.Infant.TravelDocuments.Items,
                Gender = pax.Infant?.Gender ?? Gender.Male,
                Name = pax.Infant.Name,
                Nationality = pax.Infant?.Info?.Nationality ?? ""
              };
              // Keyed by the adult passenger's key, since updateInfantPassengers builds each
              // infant URL from that key.
              infantPassengerPayload?.Add(pax.PassengerKey, infantPayload);
              await updateInfantPassengers(infantPassengerPayload);
              // Runs after the infant record is written and uses the same passenger key to find
              // the infant's passport document.
              Result detailsResult = await AddInfantTravelDocumentDetails(pax.PassengerKey);
              if (!detailsResult.DidSucceed)
              {
                return new Result { DidSucceed = false };
              }
              try
              {
                // On success this overwrites the local infant documents with the server's copy.
                Result result = await RefreshInfantTravelDocuments(passengerKey);
                if (!result.DidSucceed)
                {
                  return result;
                }
                return new Result { DidSucceed = true };
              }
              catch (Exception ex)
              {
                GoAppCenter.Instance.SendException(ex);
                return new Result { DidSucceed = false };
              }
            }
          }
        }
      }
      catch (Exception ex)
      {
        GoAppCenter.Instance.SendException(ex);
      }
      // Reached when the passenger list, the passenger, its infant or the infant's documents are
      // missing, or after an outer exception was reported.
      return new Result { DidSucceed = false };
    }
    /// <summary>
    /// Sends the infant's passport document for the given adult passenger; any exception is
    /// reported and turned into a plain failure.
    /// </summary>
    public async Task<Result> AddInfantTravelDocumentDetails(string passengerKey)
    {
      try
      {
        Passenger pax = GetPassengersModel().Passengers.FirstOrDefault(x => x.PassengerKey.Equals(passengerKey));
        PassengerTravelDocument td = pax?.Infant?.TravelDocuments?.Items?.FirstOrDefault(td => td.DocTypeCode.Equals(Constants.TravelDocumentTypeCodes.PassportCode));

        Result<HttpResponseMessage> response;
        // A passport document that already has a server key is updated with PUT at a URL holding
        // both keys; one without a key is created with POST.
        if (!string.IsNullOrEmpty(td.Key))
        {
          response = await PutRequest(string.Format(GoUrls.BookingPassengersInfantDocumentsUpdate, passengerKey, td.Key), true, BuildTravelDocumentPayload(td), true);
        }
        else
        {
          response = await PostRequest(string.Format(GoUrls.ADDBookingPassengersInfantDocuments, passengerKey), true, BuildTravelDocumentPayload(td), true);
        }

        IsRunning = false;
        Result result = await ValidateResponse(response);
        if (!result.DidSucceed)
        {
          return result;
        }
        return new Result { DidSucceed = true };
      }
      catch (Exception ex)
      {
        GoAppCenter.Instance.SendException(ex);
        return new Result { DidSucceed = false};
      }
    }
    /// <summary>
    /// Add or update the infant of each given passenger.
    /// </summary>
    /// <param name="infantPassengerPayload"></param>
    /// <returns></returns>
    private async Task<Result> updateInfantPassengers(Dictionary<string, InfantPayload> infantPassengerPayload)
    {
      // Stops at the first failing passenger and returns that failure; infants written earlier in
      // the loop stay written.
      foreach (var infantPassenger in infantPassengerPayload)
      {
        string url = Urls.BookingPassengers + $"{infantPassenger.Key}/infant";
        Result<HttpResponseMessage> response;
        // When BookingManager already holds an infant for the passenger, the PATCH sends only date
        // of birth, gender and name; otherwise the POST sends the full payload, including travel
        // documents and nationality.
        if (BookingManager.Instance.Passengers[infantPassenger.Key].Infant != null)
        {
          var infantPassengerPayloadPayload=new InfantPayload
          {
            DateOfBirth=infantPassenger.Value.DateOfBirth,
            Gender=infantPassenger.Value.Gender,
            Name=infantPassenger.Value.Name,
          };
          response = await PatchRequest(url, true, infantPassengerPayloadPayload, true);
        }
        else
        {
          response = await PostRequest(url, true, infantPassenger.Value, true);
        }

        // A missing response fails with the no-response message, a network problem is passed on as
        // its own result, and a missing or unsuccessful HTTP response takes its error from
        // GetFirstError.
        if (response == null)
        {
          return new Result { DidSucceed = false, ErrorMessage=AppResources.NoResponseFromAPI };
        }

        if (response.IsNetworkProblem)
        {
          return response.ToResult();
        }

        if (response.ResponseObject == null || !response.ResponseObject.IsSuccessStatusCode)
        {
          return await GetFirstError(response.ResponseObject);
        }
      }
      return new Result { DidSucceed = true };
    }
    /// <summary>
    /// Retrieve the latest set of passenger travel documents.
    /// </summary>
    /// <param name="passengerKey"></param>
    /// <returns></returns>
    public override async Task<Result> RefreshTravelDocuments(string passengerKey)
    {
      // Unlike the infant version, this honours the shared flag and reports success without
      // fetching while another call runs.
      if (IsRunning)
      {
        return new Result { DidSucceed = true };
      }

      IsRunning = true;

      Result<HttpResponseMessage> response = await GetRequest(string.Format(Urls.BookingPassengersDocuments, passengerKey), true);
      Result result = await ValidateResponse(response);
      if (!result.DidSucceed)
      {
        // Cleared on this early return because the finally below covers only the parsing block.
        IsRunning = false;
        return result;
      }
      try
      {
        string jsonString = await response.ResponseObject.Content.ReadAsStringAsync();
        // Only the top-level "data" property is handed to the helper, which is resolved from
        // DependencyService on each call.
        var dataToken = JObject.Parse(jsonString)?["data"];
        IPassengerServiceHelper helper = DependencyService.Get<IPassengerServiceHelper>(DependencyFetchTarget.GlobalInstance);
        PassengerTravelDocuments travelDocuments = helper.ParseTravelDocuments(dataToken);
        // A null parse result or an unknown passenger key leaves the stored documents untouched,
        // and success is still returned in both cases.
        if (travelDocuments != null)
        {
          Passenger pass = GetPassengersModel().Passengers.FirstOrDefault(p => p.PassengerKey.Equals(passengerKey));
          if (pass != null)
          {
            pass.TravelDocuments = travelDocuments;
          }
        }
        return new Result { DidSucceed = true };
      }
      catch (Exception ex)
      {
        GoAppCenter.Instance.SendException(ex);
        return new Result { DidSucceed = false, ErrorMessage = AppResources.UnableToParseTravelDocResponse };
      }
      finally
      {
        IsRunning = false;
      }
    }
    /// <summary>
    /// Retrieve the latest set of Infant travel documents.
    /// </summary>
    /// <param name="passengerKey"></param>
    /// <returns></returns>
    public virtual async Task<Result> RefreshInfantTravelDocuments(string passengerKey)
    {
      // Ignores IsRunning on entry, so it fetches even while another call holds the flag.
      try
      {
        Result<HttpResponseMessage> response = await GetRequest(string.Format(GoUrls.GetBookingPassengersInfantDocuments, passengerKey), true);
        Result result = await ValidateResponse(response);
        if (!result.DidSucceed)
        {
          IsRunning = false;
          return result;
        }
        try
        {
          string jsonString = await response.ResponseObject.Content.ReadAsStringAsync();
          var dataToken = JObject.Parse(jsonString)?["data"];
          IPassengerServiceHelper helper = DependencyService.Get<IPassengerServiceHelper>(DependencyFetchTarget.GlobalInstance);
          PassengerTravelDocuments travelDocuments = helper.ParseTravelDocuments(dataToken);
          if (travelDocuments != null)
          {
            Passenger pass = GetPassengersModel().Passengers.FirstOrDefault(p => p.PassengerKey.Equals(passengerKey));
            
            if (pass != null)
            {
              // Only an existing infant gets its documents replaced; a passenger without an infant
              // is skipped and success is still returned.
              if (pass?.Infant != null)
              {
                pass.Infant.TravelDocuments = travelDocuments;
                var test = BookingManager.Instance.PassengersModel.Passengers.FirstOrDefault(p => p.PassengerKey.Equals(passengerKey));
              }
            }
          }
          return new Result { DidSucceed = true };
        }
        catch (Exception ex)
        {
          GoAppCenter.Instance.SendException(ex);
          return new Result { DidSucceed = false, ErrorMessage = AppResources.UnableToParseTravelDocResponse };
        }
      }
      catch (Exception ex)
      {
        // The outer catch covers the request and validation and returns no error message, unlike
        // the parse failure above.
        GoAppCenter.Instance.SendException(ex);
        return new Result { DidSucceed = false };
      }
    }

    /// <summary>
    /// Sells the wheelchair SSR of each passenger on every segment.
    /// </summary>
    public async Task<Result> SellPassengerWheelChairSsr(List<Models.PassengerWheelChair> passengersWithWheelChair)
    {
      // Delegates entirely to GoSsrService's shared instance; this service adds no checks or state
      // of its own.
      return await GoSsrService.GoInstance.SellWheelChairsAsync(passengersWithWheelChair);
    }
  }
}
