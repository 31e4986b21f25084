/*
 * Sends the booking's passenger data to the booking API and writes the replies back into
 * BookingManager. Each public call reads passengers through GetPassengersModel, builds a payload,
 * and sends it with the request helpers inherited from NetworkService. It then checks the reply
 * and parses the JSON through a freshly resolved IPassengerServiceHelper. All calls share the
 * inherited IsRunning flag: a call made while it is set returns success at once without contacting
 * the server, so every exit path must clear it again. Standard passengers are updated before
 * infants, and each travel-document change is followed by a refresh of that passenger's documents.
 */
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk;
using MelnoRia.Services.DllCode.MobileServices.Models.Interfaces.Services;
using MelnoRia.Services.DllCode.MobileServices.Models.Payloads.nsk.Passengers;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.ViewAbstractions;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces;
using Newtonsoft.Json.Linq;
using Quabevik.MelnoRia.Services.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Xamarin.Forms;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using static MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Constants;
using MelnoRia.Services.DllCode.MobileServices.Models.Payloads.nsk.Person;
using PassengersModel = MelnoRia.Services.DllCode.MobileServices.Models.PassengersModel;

namespace MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ
{
    public class PassengerService : NetworkService, IPassengerService
    {
        /// <summary>
        /// Cached service instance, resolved from DependencyService on first access so that
        /// whatever implementation is registered there is the one used.
        /// </summary>
        private static IPassengerService _instance;
        public static IPassengerService Instance => _instance ?? (_instance = DependencyService.Get<IPassengerService>());

        #region Public Methods

        /// <summary>
        /// Sends the whole passengers model in one PUT, then loads the reply into the model through
        /// the helper's ParseAndLoad; the call site's comment says this loads the passenger keys.
        /// </summary>
        public virtual async Task<Result> Put()
        {
            // When another call holds the flag, nothing is sent and the final return reports
            // success.
            if (!IsRunning)
            {
                IsRunning = true;

                //post the passengers
                var postPassengersResponse = await PutRequest(Urls.BookingPassengers, true, GetPassengersModel(), false, false);
                // A null response returns DidSucceed = false with an error message attached.
                if (postPassengersResponse == null)
                {
                    // Each early exit clears the flag itself because this method has no finally
                    // block.
                    IsRunning = false;
                    return new Result {DidSucceed = false, ErrorMessage = AppResources.ResponseIsNull };
                }
                else if (postPassengersResponse.IsNetworkProblem)
                {
                    IsRunning = false;
                    // A network problem is turned into a Result by the response's own ToResult,
                    // keeping its error details.
                    return postPassengersResponse.ToResult();
                }
                else if (postPassengersResponse.ResponseObject == null || !postPassengersResponse.ResponseObject.IsSuccessStatusCode)
                {
                    IsRunning = false;
                    // An HTTP error status, or a missing response message, is reported through the
                    // first error GetFirstError extracts from the reply.
                    return await GetFirstError(postPassengersResponse.ResponseObject);
                }

                //update the passengers with their passenger keys
                try
                {
                    var responseText = await postPassengersResponse.ResponseObject.Content.ReadAsStringAsync();
                    // Parse and load errors, including malformed JSON from JObject.Parse, fall
                    // into the catch below and are reported as UnableToParsePaxData.
                    DependencyService.Get<IPassengerServiceHelper>(DependencyFetchTarget.NewInstance).ParseAndLoad(JObject.Parse(responseText));
                }
                catch (Exception ex)
                {
                    // The exception is sent to the crash reporter before the flag is cleared and a
                    // failure is returned.
                    GoAppCenter.Instance.SendException(ex);
                    IsRunning = false;
                    return new Result { DidSucceed = false, ErrorMessage = AppResources.UnableToParsePaxData };
                }

                //turn off the service running flag and return
                IsRunning = false;
                return new Result { DidSucceed = true };
            }

            return new Result { DidSucceed = true };
        }

        /// <summary>
        /// POSTs the passenger's passport document, then re-reads that passenger's documents so the
        /// model holds what the server stored.
        /// </summary>
        public virtual async Task<Result> AddTravelDocument(string passengerKey)
        {
            if (IsRunning)
            {
                return new Result { DidSucceed = true };
            }

            // Set here and cleared again before RefreshTravelDocuments is awaited, because that
            // method has its own IsRunning guard.
            IsRunning = true;

            Result<HttpResponseMessage> postPassengerTravelDocumentsResponse = default(Result<HttpResponseMessage>);

            //get our passenger and their passport document
            var pax = GetPassengersModel().Passengers.FirstOrDefault(p => p.PassengerKey.Equals(passengerKey));
            // Only a document whose type code equals the passport code is sent; with no passenger
            // or no passport, BuildTravelDocumentPayload returns null and the POST carries a null
            // payload.
            var passportTD = pax?.TravelDocuments?.Items?.FirstOrDefault(td => td.DocTypeCode.Equals(TravelDocumentTypeCodes.PassportCode));

            //post the passport for the passenger
            postPassengerTravelDocumentsResponse = await PostRequest(string.Format(Urls.BookingPassengersDocuments, passengerKey), true, BuildTravelDocumentPayload(passportTD), true, false);

            //reset the service running flag so it can be restarted
            IsRunning = false;
            // The flag was cleared just above so that RefreshTravelDocuments, called below, is not
            // turned into an immediate no-op success by its IsRunning check.
            Result result = await ValidateResponse(postPassengerTravelDocumentsResponse, false);

            //if the post request failed, return the failed result
            if (!result.DidSucceed)
            {
                // A failed POST is returned as is, and the refresh is skipped.
                return result;
            }

            try
            {
                //refresh the travel documents of the passenger
                var travelDocumentsResult = await RefreshTravelDocuments(passengerKey);
                if (!travelDocumentsResult.DidSucceed)
                {
                    // A failed refresh is returned even though the document was already posted.
                    return travelDocumentsResult;
                }

                //else return the success result
                return new Result { DidSucceed = true };
            }
            catch (Exception ex)
            {
                //log the exception and turn off the service running flag before returning the error result
                GoAppCenter.Instance.SendException(ex);
                // An exception during the refresh is logged, and the error is taken from the
                // earlier POST's response message.
                return await GetFirstError(postPassengerTravelDocumentsResponse.ResponseObject);
            }
            finally
            {
                // Clears the flag again, since RefreshTravelDocuments set and cleared it during
                // this call.
                IsRunning = false;
            }

        }

        /// <summary>
        /// Same flow as AddTravelDocument, but it PUTs to the URL for one specific document.
        /// </summary>
        public virtual async Task<Result> EditTravelDocument(string passengerKey)
        {
            if (IsRunning)
            {
                return new Result { DidSucceed = true };
            }

            IsRunning = true;

            Result<HttpResponseMessage> patchPassengerTravelDocumentsResponse = null;

            //get our passenger and their passport document
            var pax = GetPassengersModel().Passengers.FirstOrDefault(p => p.PassengerKey.Equals(passengerKey));
            // The passport's Key fills the second URL placeholder; when no passport is found, both
            // that key and the payload are null.
            var passportTD = pax?.TravelDocuments?.Items?.FirstOrDefault(td => td.DocTypeCode.Equals(TravelDocumentTypeCodes.PassportCode));

            //put the passport for the passenger
            patchPassengerTravelDocumentsResponse = await PutRequest(string.Format(Urls.BookingPassengersDocumentsSpecific, passengerKey, passportTD?.Key), true, BuildTravelDocumentPayload(passportTD), true, false);

            //reset the service running flag so it can be restarted
            IsRunning = false;
            // The flag is cleared before this point for the same reason as in AddTravelDocument:
            // the refresh below checks it.
            Result result = await ValidateResponse(patchPassengerTravelDocumentsResponse, false);

            //if the put request failed, return the failed result
            if (!result.DidSucceed)
            {
                return result;
            }

            try
            {
                //refresh the travel documents of the passenger
                var travelDocumentsResult = await RefreshTravelDocuments(passengerKey);
                if (!travelDocumentsResult.DidSucceed)
                {
                    return travelDocumentsResult;
                }

                //else return the success result
                return new Result { DidSucceed = true };
            }
            catch (Exception ex)
            {
                //log the exception and turn off the service running flag before returning the error result
                GoAppCenter.Instance.SendException(ex);
                // The error reported after a refresh exception comes from the earlier PUT
                // response.
                return await GetFirstError(patchPassengerTravelDocumentsResponse.ResponseObject);
            }
            finally
            {
                IsRunning = false;
            }
        }

        /// <summary>
        /// GETs the passenger's travel documents and replaces that passenger's TravelDocuments in
        /// the model.
        /// </summary>
        public virtual async Task<Result> RefreshTravelDocuments(string passengerKey)
        {
            if (IsRunning)
            {
                return new Result { DidSucceed = true };
            }

            IsRunning = true;

            // Same documents URL as the POST in AddTravelDocument, here read with a GET.
            var response = await GetRequest(string.Format(Urls.BookingPassengersDocuments, passengerKey), true, null, false);
            var result = await ValidateResponse(response, false);
            if (!result.DidSucceed)
            {
                // This failure path clears the flag directly because it returns before the
                // try/finally.
                IsRunning = false;
                return result;
            }

            try
            {
                var responseString = await response.ResponseObject.Content.ReadAsStringAsync();
                // Only the "data" property of the reply is handed to the parser; a missing
                // property yields null.
                var data = JObject.Parse(responseString)?["data"];

                var travelDocuments = DependencyService.Get<IPassengerServiceHelper>(DependencyFetchTarget.NewInstance).ParseTravelDocuments(data);
                // A null parse result leaves the passenger's existing documents untouched, and the
                // call still reports success.
                if (travelDocuments != null)
                {
                    // An unknown passenger key also leaves the model unchanged without an error.
                    var pax = GetPassengersModel().Passengers.FirstOrDefault(p => p.PassengerKey.Equals(passengerKey));
                    if (pax != null)
                    {
                        pax.TravelDocuments = travelDocuments;
                    }
                }

                //return the success result
                return new Result { DidSucceed = true };
            }
            catch (Exception ex)
            {
                //log the exception and turn off the service running flag before returning the error result
                GoAppCenter.Instance.SendException(ex);
                // Any read or parse exception is logged and reported as
                // UnableToParseTravelDocResponse.
                return new Result { DidSucceed = false, ErrorMessage = AppResources.UnableToParseTravelDocResponse };
            }
            finally
            {
                IsRunning = false;
            }
        }

        /// <summary>
        /// PATCHes every standard passenger, then creates or patches every infant, and only after
        /// both succeed rebuilds BookingManager.Passengers from the model.
        /// </summary>
        public virtual async Task<Result> UpdatePassengers()
        {
            if (IsRunning)
            {
                return new Result { DidSucceed = true };
            }

            IsRunning = true;

            // No catch here: exceptions reach the caller, while the finally still clears the flag.
            try
            {
                var passengersPayload = new List<PassengerPayload>();
                var infantPassengerPayload = new Dictionary<string, InfantPayload>();
                // Fills both collections from the current passengers model; infants are keyed by
                // their adult's passenger key.
                BuildPassengersPayload(passengersPayload, infantPassengerPayload);

                var standardResult = await updateStandardPassengers(passengersPayload);
                if (!standardResult.DidSucceed)
                {
                    // Infants are not sent if any standard passenger update failed.
                    return standardResult;
                }

                // Runs against the BookingManager.Passengers dictionary from before this call,
                // because that dictionary is rebuilt only below.
                var infantResult = await updateInfantPassengers(infantPassengerPayload);
                if (!infantResult.DidSucceed)
                {
                    return infantResult;
                }

                //pull the updated passenger records into the booking manager
                if (standardResult.DidSucceed)
                {
                    // Replaces the dictionary with a fresh conversion of every model passenger.
                    BookingManager.Instance.Passengers = convertToPaxDictionary(GetPassengersModel().Passengers);
                }

                return new Result { DidSucceed = true };
            }
            finally
            {
                IsRunning = false;
            }
        }

        /// <summary>
        /// Single source of passenger data for every method here; subclasses can redirect it.
        /// </summary>
        public virtual PassengersModel GetPassengersModel()
        {
            return BookingManager.Instance.PassengersModel;
        }

        /// <summary>
        /// Appends one PassengerPayload per model passenger, plus one InfantPayload per passenger
        /// that has an infant, stored under that passenger's key.
        /// </summary>
        public virtual void BuildPassengersPayload(List<PassengerPayload> passengersPayload, Dictionary<string, InfantPayload> infantPassengerPayload)
        {
            var passengers = GetPassengersModel();
            // A null model or a null passenger list leaves both collections unchanged.
            if (passengers?.Passengers != null)
            {
                foreach (var pax in passengers.Passengers)
                {
                    // A missing Info defaults the gender to Male.
                    var gender = pax.Info?.Gender ?? Gender.Male;
                    // Any gender value below Male is raised to Male, so the lowest value sent is
                    // Male; for example, a value one step below Male is sent as Male.
                    PassengerPayload payload = new PassengerPayload
                    {
                        Name = pax.Name.ConvertToPayload(),
                        Key = pax.PassengerKey,
                        Info = new MelnoRia.Services.DllCode.MobileServices.Models.PassengerInfo
                        {
                            Gender = gender < Gender.Male ? Gender.Male : gender,
                            DateOfBirth = pax.DateOfBirth,
                            Nationality = string.IsNullOrEmpty(pax.Info?.Nationality) ? "US" : pax.Info.Nationality
                        }
                    };
                    // A null list is tolerated, and payloads are then built but dropped.
                    passengersPayload?.Add(payload);


                    // The infant's nationality comes from the accompanying adult's Info, with the
                    // same "US" default.
                    if (pax.Infant != null)
                    {
                        var infantPayload = new InfantPayload
                        {
                            DateOfBirth = pax.Infant.DateOfBirth,
                            Gender = pax.Infant?.Gender ?? Gender.Male,
                            Name = pax.Infant.Name,
                            Nationality = string.IsNullOrEmpty(pax.Info?.Nationality) ? "US" : pax.Info.Nationality,
                            TravelDocuments = pax.Infant.TravelDocuments.Items
                        };
                        // Dictionary.Add throws ArgumentException if two passengers share a key.
                        infantPassengerPayload?.Add(pax.PassengerKey, infantPayload);
                    }
                }
            }
        }

        /// <summary>
        /// GETs the booking's passengers and copies the returned keys onto the model passengers by
        /// position.
        /// </summary>
        public virtual async Task<Result> RetrievePassengerKeys()
        {
            if (IsRunning)
            {
                return new Result { DidSucceed = true };
            }

            IsRunning = true;

            var response = await GetRequest(Urls.BookingPassengers, true, null, false);
            var result = await ValidateResponse(response, false);
            // A null result would make Value throw InvalidOperationException rather than be
            // treated as failure.
            if ((!result?.DidSucceed).Value)
            {
                IsRunning = false;
                return result;
            }

            try
            {
                var responseText = await response.ResponseObject.Content.ReadAsStringAsync();
                var passengerKeys = DependencyService.Get<IPassengerServiceHelper>(DependencyFetchTarget.NewInstance).ParsePassengerKeysFromPassengers(JObject.Parse(responseText));
                // Keys are assigned by list index, so the reply's key order must match the model's
                // passenger order.
                UpdatePassengerKeys(passengerKeys);

                IsRunning = false;
                return new Result { DidSucceed = true };
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                IsRunning = false;
                // Any read, parse or key-assignment exception, including a short key list, is
                // logged and reported as InvalidParseOfPaxKeys.
                return new Result { DidSucceed = false, ErrorMessage = AppResources.InvalidParseOfPaxKeys };
            }
        }

        #endregion Public Methods

        #region Protected Methods

        /// <summary>
        /// Maps a stored travel document to its request payload, returning null for no document.
        /// The name is converted only when present, and the gender is sent as its string form.
        /// </summary>
        protected TravelDocumentPayload BuildTravelDocumentPayload(PassengerTravelDocument travelDoc)
        {
            if (travelDoc == null)
            {
                return null;
            }

            return new TravelDocumentPayload
            {
                BirthCountry = travelDoc.BirthCountry,
                ExpirationDate = travelDoc.ExpirationDate,
                IssuedByCode = travelDoc.IssuedByCode,
                IssuedDate = travelDoc.IssuedDate,
                Name = travelDoc.Name?.ConvertToPayload(),
                Nationality = travelDoc.Nationality,
                Number = travelDoc.Number,
                DocumentTypeCode = travelDoc.DocTypeCode,
                Gender = travelDoc.Gender?.ToString()
            };
        }

        #endregion Protected Methods

        #region Private Methods

        /// <summary>
        /// PATCHes passengers one at a time in list order, stopping at the first failure;
        /// passengers before it have already been updated on the server.
        /// </summary>
        private async Task<Result> updateStandardPassengers(List<PassengerPayload> passengersPayload)
        {
            //update each passenger
            foreach (var passenger in passengersPayload)
            {
                //build the url for the call and make the call to update the passenger record
                var url = Urls.BookingPassengers + passenger.Key;
                // The key is appended directly to Urls.BookingPassengers, with no separator added
                // here.
                var response = await PatchRequest(url, true, passenger, true, false);

                //check that a response was given
                if (response == null)
                {
                    // As in Put, a missing response reports failure with a message and stops the
                    // loop, leaving the remaining passengers unsent.
                    return new Result { DidSucceed = false, ErrorMessage = AppResources.NoResponseFromAPI };
                }
                else if (response.IsNetworkProblem)
                {
                    //check that the request was successful
                    return response.ToResult();
                }
                //check that the request was successful
                else if (response.ResponseObject == null || !response.ResponseObject.IsSuccessStatusCode)
                {
                    // An error status or a missing message is reported through GetFirstError.
                    return await GetFirstError(response.ResponseObject);
                }
            }

            // An empty list sends nothing and reports success.
            return new Result { DidSucceed = true };
        }

        /// <summary>
        /// For each infant entry, PATCHes the infant when the booking already has one for that
        /// adult, and otherwise POSTs a new infant.
        /// </summary>
        private async Task<Result> updateInfantPassengers(Dictionary<string, InfantPayload> infantPassengerPayload)
        {
            //update each passenger
            foreach (var passenger in infantPassengerPayload)
            {
                //build the url for the call and make the call to update the infant passenger record
                var url = Urls.BookingPassengers + passenger.Key + "/infant";
                Result<HttpResponseMessage> response;
                // The adult's key must be present in BookingManager.Instance.Passengers, or the
                // indexer throws before any request is made.
                if (BookingManager.Instance.Passengers[passenger.Key].Infant != null)
                {
                    // The PATCH carries only date of birth, gender and name; nationality and
                    // travel documents go only with the POST that creates the infant.
                    var patchPassenger = new InfantPayload
                    {
                        DateOfBirth = passenger.Value.DateOfBirth,
                        Gender = passenger.Value.Gender,
                        Name = passenger.Value.Name
                    };
                    response = await PatchRequest(url, true, patchPassenger, true, false);
                }
                else
                {
                    response = await PostRequest(url, true, passenger.Value, true, false);
                }

                //check that a response was given
                if (response == null)
                {
                    // A null response reports failure with a message and stops the loop, so later
                    // infants are not sent.
                    return new Result { DidSucceed = false, ErrorMessage = AppResources.NoResponseFromAPI };
                }
                else if (response.IsNetworkProblem)
                {
                    //check that the request was successful
                    return response.ToResult();
                }
                //check that the request was successful
                else if (response.ResponseObject == null || !response.ResponseObject.IsSuccessStatusCode)
                {
                    // The first failing infant ends the loop; infants already sent stay updated.
                    return await GetFirstError(response.ResponseObject);
                }
            }

            // With no infants, nothing is sent and success is returned.
            return new Result { DidSucceed = true };
        }

        /// <summary>
        /// Builds a dictionary of booking passengers keyed by PassengerKey; Dictionary.Add throws
        /// ArgumentException on a duplicate key.
        /// </summary>
        private Dictionary<string, MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk.Passenger> convertToPaxDictionary(List<MelnoRia.Services.DllCode.MobileServices.Models.Passenger> passengers)
        {
            var dictionary = new Dictionary<string, MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk.Passenger>();
            foreach (var passenger in passengers)
            {
                dictionary.Add(passenger.PassengerKey, convertToPax(passenger));
            }
            return dictionary;
        }

        /// <summary>
        /// Copies the model passenger into the booking passenger shape, taking the Items of the
        /// document containers and the type code from TypeInfo.PaxType.
        /// </summary>
        private MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk.Passenger convertToPax(MelnoRia.Services.DllCode.MobileServices.Models.Passenger passenger)
        {
            // An infant is created only when the source has one, and then carries just its name
            // and documents.
            return new MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk.Passenger
            {
                PassengerKey = passenger.PassengerKey,
                Name = passenger.Name,
                Info = convertToPassengerInformation(passenger.Info),
                Infant = passenger.Infant == null ? null : new PassengerInfant
                {
                    Name = passenger.Infant?.Name,
                    TravelDocuments = passenger.Infant?.TravelDocuments?.Items
                },
                TravelDocuments = passenger.TravelDocuments?.Items,
                TypeCode = passenger.TypeInfo.PaxType
            };
        }

        /// <summary>
        /// Copies the passenger info fields into the booking shape; FamilyNumber is narrowed with
        /// Convert.ToInt16, which throws OverflowException outside -32768 to 32767.
        /// </summary>
        private PassengerInformation convertToPassengerInformation(MelnoRia.Services.DllCode.MobileServices.Models.PassengerInfo passengerInfo)
        {
            return new MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk.PassengerInformation
            {
                DateOfBirth = passengerInfo.DateOfBirth,
                FamilyNumber = Convert.ToInt16(passengerInfo.FamilyNumber),
                Gender = passengerInfo.Gender,
                Nationality = passengerInfo.Nationality,
                ResidentCountry = passengerInfo.ResidentCountry
            };
        }

        /// <summary>
        /// Overwrites each model passenger's key with the key at the same index; passengerKeys must
        /// have at least as many entries as there are passengers, while extra keys are ignored.
        /// </summary>
        protected virtual void UpdatePassengerKeys(List<string> passengerKeys)
        {
            List<MelnoRia.Services.DllCode.MobileServices.Models.Passenger> passengers = BookingManager.Instance.PassengersModel.Passengers;
            for (int i = 0; i < passengers.Count; i++)
            {
                passengers[i].PassengerKey = passengerKeys[i];
            }
        }

        #endregion Private Methods
    }
}
