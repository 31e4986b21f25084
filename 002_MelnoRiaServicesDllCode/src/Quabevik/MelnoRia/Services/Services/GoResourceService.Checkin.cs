/*
 * Sends the app's resource-settings, check-in, promo, refreshment, booking-comment, auto check-in,
 * passenger-count and password-change requests through the base class's GetRequest and PostRequest
 * helpers, and turns each outcome into a Result whose DidSucceed flag callers test. Exceptions are
 * reported through GoAppCenter and become failed Results, or null for the refreshment list,
 * instead of reaching the caller. Settings and counts that are read back are stored on
 * GoResourceManager.GoInstance for other code to read later. Check-in calls share
 * SaveCheckinModel.Instance: SaveCheckinDetails stores the pnrCheckIn_ID the server returns.
 * UpdateCheckinDetails and CheckinException send nothing until that ID is above zero, and
 * UpdateSSRDetails sends it as PNR_Id, so SaveCheckinDetails has to succeed first.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers;
using MelnoRia.Services.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xamarin.Essentials;
using Quabevik.MelnoRia.Services.GoConstants;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Interfaces;
using Quabevik.MelnoRia.Services.Models;
using Debug = System.Diagnostics.Debug;
using GoResourceModel = MelnoRia.Services.Models.GoResourceModel;
using ResourceSettingType = MelnoRia.Services.Models.ResourceSettingType;
using GetRefreshmentList = Quabevik.MelnoRia.Services.Models.GetRefreshmentList;

namespace Quabevik.MelnoRia.Services.Services
{
  #region class GoResourceService

  public partial class GoResourceService : ResourceService, IGoResourceService
  {
    #region class MelnoRiaResponseObject

    /// <summary>
    /// Pairs a success flag with a message and holds no logic of its own.
    /// </summary>
    public class MelnoRiaResponseObject
    {
      #region Declaration

      #region instance properties

      #region Member accessors

      public bool IsSuccess { get; set; }

      public string Message { get; set; }

      #endregion

      #endregion

      #endregion
    }

    #endregion

    /// <summary>
    /// Boarding Pass Banner Settings
    /// </summary>
    /// <returns>Result of loading the boarding pass banner settings</returns>
    public async Task<Result> GetMelnoRiaBoardingPassBannerSettings()
    {
      // Any exception in the parse or build steps is reported by the outer catch, and the method
      // then falls through to the failed Result at the end.
      try
      {
        var response = await this.PostRequest(Urls.ResourceSettings, true,
          new SettingsCategoryRequest("Web\\dotREZ\\Common\\MelnoRiaBoardingPassBanner"), false, false);
        if (response != null && response.DidSucceed)
        {
          if (response.ResponseObject?.Content != null)
          {
            var settingsString = await response.ResponseObject.Content.ReadAsStringAsync();
            if (!string.IsNullOrEmpty(settingsString))
            {
              // The body is JSON whose data.data field carries XML text. If either level is
              // missing, the chain yields null and the method falls through to failure. A body
              // that is not JSON makes JObject.Parse throw into the outer catch.
              var settings = JObject.Parse(settingsString)?["data"]?["data"]?.ToString();
              // The serializer is resolved before settings is checked, so it is resolved even when
              // settings turns out to be empty.
              var xmlSerializationService = IOCHelper.Instance.Resolve<IXmlSerializationService>("");
              if (!string.IsNullOrEmpty(settings))
              {
                var bannerSettings = xmlSerializationService.DeserializeXml<MelnoRiaBoardingPassBanner>(settings);
                // Only the domestic banner decides which branch runs. If MobileInternationalBanner
                // is null, reading its Clickable throws, and the inner catch below takes over.
                if (bannerSettings?.MobileDomesticBanner != null)
                {
                  var melnoRiaBoardingPassBannerModel = new MelnoRiaBoardingPassBannerModel();
                  try
                  {
                    // A value Convert.ToBoolean cannot read throws here and goes to the inner
                    // catch instead of failing the whole method.
                    melnoRiaBoardingPassBannerModel.MobileEnabled = Convert.ToBoolean(bannerSettings?.MobileEnabled);

                    melnoRiaBoardingPassBannerModel.MobileDomesticBanner = new MobileBanner()
                    {
                      Clickable = Convert.ToBoolean(bannerSettings?.MobileDomesticBanner.Clickable),
                      URl = bannerSettings?.MobileDomesticBanner.Url ?? string.Empty,
                      RedirectUrl = bannerSettings?.MobileDomesticBanner?.RedirectUrl ?? string.Empty
                    };
                    melnoRiaBoardingPassBannerModel.MobileInternationalBanner = new MobileBanner()
                    {
                      Clickable = Convert.ToBoolean(bannerSettings?.MobileInternationalBanner.Clickable),
                      URl = bannerSettings?.MobileInternationalBanner.Url ?? string.Empty,
                      RedirectUrl = bannerSettings?.MobileInternationalBanner?.RedirectUrl ?? string.Empty
                    };
                  }
                  catch (Exception ex)
                  {
                    // Fields assigned before the failure stay on the model. MobileEnabled is
                    // forced to false, and the model is still stored and reported as success.
                    GoAppCenter.Instance.SendException(ex);
                    melnoRiaBoardingPassBannerModel.MobileEnabled = false;
                  }

                  // This replaces whatever banner settings the shared manager held before. The
                  // Result is a success even when the inner catch ran.
                  GoResourceManager.GoInstance.BoardingPassBannerSettings = melnoRiaBoardingPassBannerModel;
                  return new Result() {DidSucceed = true};
                }
                else
                {
                  // With no domestic banner, a freshly constructed model replaces the stored one
                  // and the call still counts as success.
                  GoResourceManager.GoInstance.BoardingPassBannerSettings = new MelnoRiaBoardingPassBannerModel();
                  return new Result() {DidSucceed = true};
                }
              }
            }
          }
        }
      }
      catch (Exception ex)
      {
        GoAppCenter.Instance.SendException(ex);
      }

      // Reached on a failed or null response, a missing or empty body, a missing data.data field,
      // or an exception.
      return new Result() {DidSucceed = false};
    }

    /// <summary>
    /// Resources Settings
    /// </summary>
    /// <param name="SettingsName">Name of Setting</param>
    /// <returns>Return Resources Settings</returns>
    public async Task<Result> GetGoResourceSettings(ResourceSettingType SettingsName)
    {
      try
      {
        Result<HttpResponseMessage> response =
          await this.GetRequest(string.Format(GoUrls.GoResourceSettings, SettingsName.ToString()), true, null, false);
        if (response?.DidSucceed == true)
        {
          // The code assumes a successful response carries content. A null here throws and is
          // handled by the catch, which returns failure.
          String StringResponse = await response.ResponseObject.Content.ReadAsStringAsync();
          if (StringResponse != null)
          {
            // The payload is wrapped twice: the outer JSON holds a Json string property that is
            // itself JSON and is deserialized again below.
            GoResourceModel resource = JsonConvert.DeserializeObject<GoResourceModel>(StringResponse);
            if (resource != null)
            {
              // Only RetailSettings is unpacked and stored. Every other type returns success at
              // the later return without touching the manager.
              if (SettingsName == ResourceSettingType.RetailSettings)
              {
                if (!string.IsNullOrEmpty(resource?.Json))
                {
                  GoResourcesSettingsModel goResourcesSettingsModel =
                    JsonConvert.DeserializeObject<GoResourcesSettingsModel>(resource.Json);
                  if (goResourcesSettingsModel != null)
                  {
                    // Nothing is stored unless both MelnoRiaStoreURLSettings and FestivalEffects
                    // are present. For example, a payload without FestivalEffects keeps the
                    // manager's previous values and still returns success.
                    if (goResourcesSettingsModel?.MelnoRiaStoreURLSettings != null)
                    {
                      if (goResourcesSettingsModel?.FestivalEffects != null)
                      {
                        // The catch swallows everything. A throwing setter leaves the earlier
                        // assignments in place, skips the later ones, and the method still reports
                        // success.
                        try
                        {
                          GoResourceManager.GoInstance.MelnoRiaStoreURLSettingsUrls =
                            goResourcesSettingsModel?.MelnoRiaStoreURLSettings;
                          GoResourceManager.GoInstance.FestivalEffects = goResourcesSettingsModel?.FestivalEffects;
                          // Unlike the two guarded sections, these may be null in the payload and
                          // are then stored as null.
                          GoResourceManager.GoInstance.GrayAPPInstance = goResourcesSettingsModel?.GrayApp;
                          GoResourceManager.GoInstance.RestrictedFlights = goResourcesSettingsModel?.MelnoRiaRestrictedflightSettings;
                          GoResourceManager.GoInstance.ExCountriesTax = goResourcesSettingsModel?.ExCountriesTax;
                          GoResourceManager.GoInstance.CheckInRestrictions =
                            goResourcesSettingsModel?.CheckInRestrictions;
                          GoResourceManager.GoInstance.BundleOffers = goResourcesSettingsModel?.BundleOffers;
                          GoResourceManager.GoInstance.BinPromoCodes = goResourcesSettingsModel?.BinPromoCodes;
                        }
                        catch
                        {
                          // ignored
                        }

                        return new Result() {DidSucceed = true};
                      }
                    }
                  }
                }
              }

              return new Result() {DidSucceed = true};
            }

            // Reached when the outer body deserializes to null, for example the JSON literal null.
            return new Result() {DidSucceed = false};
          }
        }
        else
        {
          return new Result() {DidSucceed = false};
        }
      }
      catch (Exception ex)
      {
        GoAppCenter.Instance.SendException(ex);
        return new Result() {DidSucceed = false, ResponseObject = null};
      }

      // Reached only when the body read back as null.
      return new Result() {DidSucceed = false, ResponseObject = null};
    }

    /// <summary>
    /// Save_Checkin_Details
    /// </summary>
    /// <returns></returns>
    public async Task<Result> SaveCheckinDetails()
    {
      try
      {
        // The whole shared SaveCheckinModel.Instance is posted as the body to the URL for the
        // current environment.
        Result<HttpResponseMessage> response = await this.PostRequest(
          string.Format(GoUrls.SaveCheckinDetails, GoHelper.GetEnvironment()), true,
          SaveCheckinModel.Instance, false, false);
        if (response?.DidSucceed == true)
        {
          string StringResponse = await response.ResponseObject.Content.ReadAsStringAsync();
          if (StringResponse != null)
          {
            try
            {
              // The body must be a plain integer. For example, "4821" yields 4821. Non-numeric
              // text or a value beyond the Int64 range throws and is turned into failure by the
              // catch below.
              var pnrCheckInId = Convert.ToInt64(StringResponse);
              // Zero or a negative ID counts as failure and leaves the stored ID unchanged.
              if (pnrCheckInId > 0)
              {
                // The stored ID is what later check-in calls require and send.
                SaveCheckinModel.Instance.pnrCheckIn_ID = pnrCheckInId;
                return new Result() {DidSucceed = true};
              }
              else
              {
                return new Result() {DidSucceed = false};
              }
            }
            catch
            {
              return new Result() {DidSucceed = false};
            }

          }

        }
        else
        {
          return new Result() {DidSucceed = false, ResponseObject = null, IsNetworkProblem = false};
        }
      }
      catch (Exception ex)
      {
        GoAppCenter.Instance.SendException(ex);
      }

      // Reached when the body read back as null or an exception was thrown.
      return new Result() {DidSucceed = false, ResponseObject = null, IsNetworkProblem = false};
    }

    /// <summary>
    /// Save_Checkin_Passenger
    /// </summary>
    /// <returns></returns>
    public async Task<Result> SaveCheckinPassenger()
    {
      try
      {
        // Only the passenger list from the shared model is posted, not the whole model.
        Result<HttpResponseMessage> response = await this.PostRequest(
          string.Format(GoUrls.SaveCheckinPassengers, GoHelper.GetEnvironment()), true,
          SaveCheckinModel.Instance.PassengerList, false, false);
        if (response?.DidSucceed == true)
        {
          string StringResponse = await response.ResponseObject.Content.ReadAsStringAsync();
          if (StringResponse != null)
          {
            // Success means the body is exactly the word true in any letter case. "True" passes,
            // but a quoted "\"true\"" or text with surrounding whitespace fails.
            return new Result() {DidSucceed = StringResponse?.ToLower() == "true"};
          }

        }
        else
        {
          return new Result() {DidSucceed = false, ResponseObject = null, IsNetworkProblem = false};
        }
      }
      catch (Exception ex)
      {
        GoAppCenter.Instance.SendException(ex);
      }

      return new Result() {DidSucceed = false, ResponseObject = null, IsNetworkProblem = false};
    }

    /// <summary>
    /// Records an SSR bought at check-in (its code, remarks, currency, subtotal and status) against the check-in.
    /// </summary>
    public async Task<Result> UpdateSSRDetails(string SSRCode, string Remarks, string CurrencyCode, decimal? SubTotal, string Status)
    {
      try
      {
        // Anonymous-object property names become the payload's field names. Unlike
        // UpdateCheckinDetails, no ID check is made, so PNR_Id goes out as null when the shared
        // model is null, or as whatever ID it holds, zero included.
        var payload = new { PNR_Id = SaveCheckinModel.Instance?.pnrCheckIn_ID, SSRCode, Remarks, CurrencyCode, SubTotal, Status };
        var response = await this.PostRequest(string.Format(GoUrls.UpdateSSRDetails, GoHelper.GetEnvironment()), true, payload, false, false);
        // Only the transport outcome is checked; the response body is never read.
        return new Result() {DidSucceed = response?.DidSucceed == true};
      }
      catch (Exception ex)
      {
        GoAppCenter.Instance.SendException(ex);
        return new Result() {DidSucceed = false};
      }
    }

    /// <summary>
    /// Update_Checkin_Details
    /// </summary>
    /// <returns></returns>
    public async Task<Result> UpdateCheckinDetails(string Field, string Value)
    {
      try
      {
        // A null model makes the lifted comparison false, so the call ends in failure without
        // sending anything. An ID of zero does the same.
        if (SaveCheckinModel.Instance?.pnrCheckIn_ID > 0)
        {
          // The ID, Field, Value and environment are inserted into the URL template as given, and
          // no body is sent.
          Result<HttpResponseMessage> response = await this.PostRequest(
            string.Format(GoUrls.UpdateCheckinDetails, SaveCheckinModel.Instance.pnrCheckIn_ID, Field, Value,
              GoHelper.GetEnvironment()), true, null, false, false);
          if (response?.DidSucceed == true)
          {
            string StringResponse = await response.ResponseObject.Content.ReadAsStringAsync();
            if (StringResponse != null)
            {
              // As with the passenger save, only a body of true, in any case, counts as success.
              return new Result() {DidSucceed = StringResponse?.ToLower() == "true"};
            }

          }
          else
          {
            return new Result() {DidSucceed = false, ResponseObject = null, IsNetworkProblem = false};
          }
        }
      }
      catch (Exception ex)
      {
        GoAppCenter.Instance.SendException(ex);
      }

      return new Result() {DidSucceed = false, ResponseObject = null, IsNetworkProblem = false};
    }

    /// <summary>
    /// Checkin_Exception
    /// </summary>
    /// <returns></returns>
    public async Task<Result> CheckinException()
    {
      try
      {
        if (SaveCheckinModel.Instance?.pnrCheckIn_ID > 0)
        {
          // Posts the CheckinException object held on the shared model.
          Result<HttpResponseMessage> response = await this.PostRequest(
            string.Format(GoUrls.CheckinException, GoHelper.GetEnvironment()),
            true, SaveCheckinModel.Instance.CheckinException, false, false);
          // Only the transport result matters; the body is ignored.
          if (response?.DidSucceed ?? false)
          {
            return new Result() {DidSucceed = true};
          }
          else
          {
            return new Result() {DidSucceed = false, ResponseObject = null, IsNetworkProblem = false};
          }
        }
      }
      catch (Exception ex)
      {
        GoAppCenter.Instance.SendException(ex);
      }

      return new Result() {DidSucceed = false, ResponseObject = null, IsNetworkProblem = false};
    }

    /// <summary>
    /// Save_Employee_Promo_Info
    /// </summary>
    /// <param name="PNR"></param>
    /// <param name="employeeid"></param>
    /// <returns></returns>
    public async Task<Result> SaveEmployeePromoInfo(string PNR, string employeeid)
    {
      try
      {
        // The anonymous payload sends the keys employeeid, PNR and Environment.
        Result<HttpResponseMessage> response = await this.PostRequest(GoUrls.SaveEmployeePromoInfo, true,
          new {employeeid, PNR, Environment = GoHelper.GetEnvironment()}, false, false);
        if (response?.DidSucceed ?? false)
        {
          // IsPromoApplied is reset to false on every path: success, failure, and after an
          // exception.
          GoResourceManager.GoInstance.EmployeePromo.IsPromoApplied = false;
          return new Result() {DidSucceed = true};
        }

        GoResourceManager.GoInstance.EmployeePromo.IsPromoApplied = false;
        return new Result() {DidSucceed = false, ResponseObject = null, IsNetworkProblem = false};
      }
      catch (Exception ex)
      {
        GoAppCenter.Instance.SendException(ex);
      }

      GoResourceManager.GoInstance.EmployeePromo.IsPromoApplied = false;
      return new Result() {DidSucceed = false, ResponseObject = null, IsNetworkProblem = false};
    }


    /// <summary>
    /// Get_Refreshment_List
    /// </summary>
    /// <returns></returns>
    public async Task<GetRefreshmentList> GetRefreshmentList()
    {
      try
      {
        // This instance is only a placeholder. A successful read replaces it with the deserialized
        // object.
        GetRefreshmentList GetRefreshmentList = new GetRefreshmentList();
        // The profile's PersonId is preferred, and the stored personKey is the fallback when it is
        // null or empty. A null profile or person throws into the catch and yields null.
        var PersonId = !string.IsNullOrEmpty(UserManager.Instance.Profile.Person.PersonId)
          ? UserManager.Instance.Profile.Person.PersonId
          : GoResourceManager.GoInstance.UserDetails.personKey;
        Result<HttpResponseMessage> GetRefreshmentListResponse =
          await this.GetRequest(string.Format(GoUrls.GetRefreshmentList, PersonId), true, null, false);

        // Both a successful response and non-null content are needed before the body is read.
        if ((GetRefreshmentListResponse?.DidSucceed ?? false) && GetRefreshmentListResponse?.ResponseObject?.Content != null)
        {
          string GoResourceModelString = await GetRefreshmentListResponse.ResponseObject.Content.ReadAsStringAsync();
          GetRefreshmentList = JsonConvert.DeserializeObject<GetRefreshmentList>(GoResourceModelString);
          // A list is returned only when it has at least one preference. An empty or missing list
          // also returns null, so null means either no preferences or a failed call.
          if (GetRefreshmentList?.data?.preference?.Count > 0)
          {
            return GetRefreshmentList;
          }
          else
          {
            return null;
          }
        }
        else
        {
          return null;
        }

      }
      catch (Exception ex)
      {
        GoAppCenter.Instance.SendException(ex);
        return null;
      }
    }

    /// <summary>
    /// Add_Booking_Comment
    /// </summary>
    /// <param name="PNR"></param>
    /// <param name="employeeid"></param>
    /// <returns></returns>
    public async Task<Result> AddBookingComment(string PNR, string employeeid)
    {
      try
      {
        // The comment text is built from the id. For example, employeeid "E123" becomes
        // "EmployeeID: E123".
        BookingCommentsModel bookingCommentsModel = new BookingCommentsModel();
        bookingCommentsModel.ListComments.Add(new BookingCommentModel() {Text = "EmployeeID: " + employeeid});
        Result<HttpResponseMessage> response =
          await this.PostRequest(string.Format(GoUrls.BookingComment, PNR), true, bookingCommentsModel.ListComments, false, false);
        if (response?.DidSucceed ?? false)
        {
          return new Result() {DidSucceed = true};
        }

        return new Result() {DidSucceed = false, ResponseObject = null, IsNetworkProblem = false};
      }
      catch (Exception ex)
      {
        GoAppCenter.Instance.SendException(ex);
      }

      return new Result() {DidSucceed = false, ResponseObject = null, IsNetworkProblem = false};
    }

    /// <summary>
    /// Save_Auto_Check_In_Passenger_Details
    /// </summary>
    /// <param name="ArrivalStation"></param>
    /// <param name="BookingId"></param>
    /// <param name="DepartureDate"></param>
    /// <param name="DepartureStation"></param>
    /// <param name="Email"></param>
    /// <param name="FlightNumber"></param>
    /// <param name="JourneyId"></param>
    /// <param name="PNR"></param>
    /// <param name="PassengerIds"></param>
    /// <returns></returns>
    public async Task<Result> SaveAutoCheckInPassengerDetails(string ArrivalStation, double BookingId,
      string DepartureDate, string DepartureStation, string Email, string FlightNumber, long JourneyId, string PNR,
      string PassengerIds)
    {
      try
      {
        // All nine arguments fill the URL template in this order, so the template's placeholders
        // must follow the same order. BookingId is a double and is formatted with the current
        // culture.
        Result<HttpResponseMessage> response = await this.PostRequest(string.Format(GoUrls.SaveAutoCheckInPassengerDetails,
          ArrivalStation,
          BookingId,
          DepartureDate,
          DepartureStation,
          Email,
          FlightNumber,
          JourneyId,
          PNR,
          PassengerIds), true, null, false, false);
        if (response?.DidSucceed ?? false)
        {
          return new Result() {DidSucceed = true};
        }

        return new Result() {DidSucceed = false, ResponseObject = null, IsNetworkProblem = false};
      }
      catch (Exception ex)
      {
        GoAppCenter.Instance.SendException(ex);
      }

      return new Result() {DidSucceed = false, ResponseObject = null, IsNetworkProblem = false};
    }


    /// <summary>
    /// Get_Checkin_Passenger_Count
    /// </summary>
    /// <param name="GetPassengerCheckinCounts"></param>
    /// <returns></returns>
    public async Task<Result> GetCheckinPassengerCount(List<GetPassengerCheckinCountRequest> GetPassengerCheckinCounts)
    {
      try
      {
        // A null or empty list sends no request and ends in failure.
        if (GetPassengerCheckinCounts?.Count > 0)
        {
          Result<HttpResponseMessage> response = await this.PostRequest(GoUrls.GetCheckinPassengerCount,
            true, GetPassengerCheckinCounts, false, false);
          if (response?.DidSucceed == true)
          {
            string StringResponse = await response.ResponseObject.Content.ReadAsStringAsync();
            if (StringResponse != null)
            {
              // The whole parsed response replaces PaxCheckInCount. A body that deserializes to
              // null falls through to failure.
              var Data = JsonConvert.DeserializeObject<GetPassengerCheckinCountResponse>(StringResponse);
              if (Data != null)
              {
                GoResourceManager.GoInstance.PaxCheckInCount = Data;
                return new Result() {DidSucceed = true};
              }
            }
          }
          else
          {
            return new Result() {DidSucceed = false, ResponseObject = null, IsNetworkProblem = false};
          }
        }
      }
      catch (Exception ex)
      {
        GoAppCenter.Instance.SendException(ex);
      }
      return new Result() {DidSucceed = false, ResponseObject = null, IsNetworkProblem = false};
    }

    #region class changeloggedinpasswordpayload

    /// <summary>
    /// Serialized as the request body, so the property name newPassword becomes the field name the
    /// server receives.
    /// </summary>
    public class changeloggedinpasswordpayload
    {
      public string newPassword { get; set; }
    }

    #endregion

    #region Methods : Implementation

    public async Task<Result> ChangeLoggedInPassword(String password)
    {
      Result ReturnObj;
      try
      {
        Result<HttpResponseMessage> RestResultObject;
        changeloggedinpasswordpayload changeloggedinpasswordpayload = new changeloggedinpasswordpayload()
        {
          newPassword = password
        };
        RestResultObject = await this.PostRequest(Urls.ChangePasswordLoggedIn, true, changeloggedinpasswordpayload, true, false);

        // A null RestResultObject throws here and is caught as a plain failure.
        if (RestResultObject.DidSucceed)
        {
          // A transport success is still checked with ValidateResponse. If that check fails, its
          // Result is returned as it stands.
          Result FirstErrorModel = await this.ValidateResponse(RestResultObject, true);
          if (FirstErrorModel.DidSucceed)
          {
            try
            {
              ReturnObj = new Result {DidSucceed = true};
            }
            catch (Exception ex)
            {
              GoAppCenter.Instance.SendException(ex);
              ReturnObj = await this.GetFirstError(RestResultObject.ResponseObject);
            }
          }
          else
          {
            ReturnObj = FirstErrorModel;
          }
        }
        else
        {
          // On transport failure, the Result is built by GetFirstError from the response object.
          ReturnObj = await this.GetFirstError(RestResultObject.ResponseObject);
        }
      }
      catch (Exception ex)
      {
        GoAppCenter.Instance.SendException(ex);
        // Any exception yields a bare failure with no error detail attached.
        ReturnObj = new Result {DidSucceed = false};
      }

      return ReturnObj;
    }

    #endregion
  }

  #endregion
}
