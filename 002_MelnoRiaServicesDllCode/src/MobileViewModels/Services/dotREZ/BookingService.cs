/*
 * Wraps the booking endpoints of a remote reservation API for the mobile view models. Each public
 * method sends HTTP requests through the inherited NetworkService helpers, checks the response,
 * and hands the JSON body to BookingServiceHelper or a passenger or payment helper, which load it
 * into shared managers such as BookingManager. All methods share the inherited IsRunning flag as a
 * reentrancy guard: a call made while another is in flight sends no request and returns at once,
 * reporting success or failure depending on the method. The retrieval methods chain together:
 * loading a booking is followed by loading the price summary and taking a cart snapshot, which is
 * why IsRunning is cleared before that chained call.
 */
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Booking.Payments;
using MelnoRia.Services.DllCode.MobileServices.Models.ShoppingCart;
using MelnoRia.Services.DllCode.MobileServices.Models.Interfaces.Services;
using MelnoRia.Services.DllCode.MobileViewModels.Extensions;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers;
using MelnoRia.Services.DllCode.ViewAbstractions;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces;
using Quabevik.MelnoRia.Services.Helpers;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ
{
	public class BookingService : NetworkService, IBookingService
	{
		/// <summary>
		/// Filled on first access of Instance from Xamarin's DependencyService global instance and
		/// returned unchanged afterwards, so it may hold any registered IBookingService
		/// implementation, not necessarily this class.
		/// </summary>
		private static IBookingService _instance;
		public static IBookingService Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance = DependencyService.Get<IBookingService>(DependencyFetchTarget.GlobalInstance);
				}
				return _instance;
			}
		}

		/// <summary>
		/// Asks for the booking's commit status and succeeds only on HTTP 200. A 202 Accepted, or
		/// any other code that passes validation, yields failure, so callers can poll until the
		/// commit finishes. IsRunning is cleared right after the request, before validation.
		/// </summary>
		public virtual async Task<Result> CommitStatus()
		{
			if (IsRunning)
			{
				return new Result
				{
					DidSucceed = false
				};
			}
			IsRunning = true;
			var response = await GetRequest(Urls.BookingStatus);
			IsRunning = false;
			var validationResults = await ValidateResponse(response);
			if (!validationResults.DidSucceed)
			{
				return validationResults;
			}
			switch (response.ResponseObject.StatusCode)
			{
				case HttpStatusCode.OK:
					return new Result
					{
						DidSucceed = true
					};
				case HttpStatusCode.Accepted:
					return new Result
					{
						DidSucceed = false
					};
				default:
					return new Result
					{
						DidSucceed = false
					};
			}
		}

		#region Payment Attachments
		/// <summary>
		/// Get the payment attachments query.
		/// </summary>
		/// <returns>The construct payment attachments query.</returns>
		private GraphQlQuery constructPaymentAttachmentsGetQuery()
		{
			// The query text holds two named operations. The booking one reads each payment's
			// creation date, status and detail key/value fields.
			return new GraphQlQuery
			{
				Query = "query booking2{bookingCommitStatus} query booking { booking { payments { createdDate, status, details { fields { key, value } } } } }"
			};
		}

		/// <summary>
		/// Get the payment attachments needed after a successful payment. 
		/// </summary>
		/// <returns>The payment attachments.</returns>
		public virtual async Task<Result<HttpResponseMessage>> GetPaymentAttachments()
		{
			var request = constructPaymentAttachmentsGetQuery();
			// Returns the raw HTTP result without ValidateResponse, so the caller must check the
			// status and parse the body itself.
			return await PostRequest(Urls.GraphQlBaseUrl, true, request); 
		}
		#endregion

		/// <summary>
		/// Sends the commit as PUT when BookingManager already holds a record locator, otherwise as
		/// POST. A null request is replaced by an empty CommitRequest. While another call is
		/// running it reports success without sending anything.
		/// </summary>
		public virtual async Task<Result> CommitBooking(CommitRequest commitRequest = null)
		{
			if (IsRunning)
			{
				return new Result
				{
					DidSucceed = true
				};
			}
			IsRunning = true;
			// A null or empty RecordLocator, or a null manager or BookingDetail (via the
			// null-conditional chain), gives false and therefore a POST. A value such as "ABC123"
			// gives a PUT.
			var isBookingInProgress = !string.IsNullOrEmpty(
			BookingManager.Instance?.BookingDetail?.RecordLocator
			);
			if (commitRequest == null)
			{
				commitRequest = new CommitRequest();
			}
			var response = await (
				isBookingInProgress
					? PutRequest(Urls.Booking, true, commitRequest)
					: PostRequest(Urls.Booking, true, commitRequest)
			);
			var validationResults = await ValidateResponse(response, true);
			if (!validationResults.DidSucceed)
			{
				IsRunning = false;
				return validationResults;
			}
			IsRunning = false;
			return new Result
			{
				DidSucceed = true
			};
		}

		/// <summary>
		/// Loads the booking held in the current session. The JSON goes to ParseAndLoadBooking with
		/// true, where the out-of-state retrievals pass false.
		/// </summary>
		public virtual async Task<Result> RetrieveInStateBooking()
		{
            if (IsRunning)
			{
				return new Result
				{
					DidSucceed = true
				};
			}
			IsRunning = true;
			var response = await GetRequest(Urls.Booking);
			var validationResults = await ValidateResponse(response);
			if (!validationResults.DidSucceed)
			{
				IsRunning = false;
				return validationResults;
			}
			try
			{
				var rawBooking = await response.ResponseObject.Content.ReadAsStringAsync();
				var bookingHelper = new BookingServiceHelper();
				bookingHelper.ParseAndLoadBooking(JObject.Parse(rawBooking), true);
			}
			catch (Exception ex)
			{
				GoAppCenter.Instance.SendException(ex);
				IsRunning = false;
				// A parse failure is reported to App Center and turned into the first error the
				// response carries, so the caller gets a failed Result instead of the exception.
				return await GetFirstError(response.ResponseObject);
			}
			IsRunning = false;
			return new Result
			{
				DidSucceed = true
			};
		}

		/// <summary>
		/// Unlike most methods here, this one skips ValidateResponse: a network problem is returned
		/// as its own Result, and any non-success status falls through to GetFirstError.
		/// </summary>
		public virtual async Task<Result> RetrieveAndUseInStateJourneys()
		{
			if (!IsRunning)
			{
				IsRunning = true;
				var response = await GetRequest(Urls.GetJourneys);
				if (response.IsNetworkProblem)
				{
					IsRunning = false;
					return response.ToResult();
				}
				if (response != null && response.ResponseObject != null && response.ResponseObject.IsSuccessStatusCode)
				{
					try
					{
						var rawDetail = await response.ResponseObject.Content.ReadAsStringAsync();
						var helper = new BookingServiceHelper();
						helper.ParseAndLoadJourneys(JObject.Parse(rawDetail));
					}
					catch (Exception ex)
					{
						GoAppCenter.Instance.SendException(ex);
						IsRunning = false;
						return await GetFirstError(response.ResponseObject);
					}
					IsRunning = false;
					return new Result
					{
						DidSucceed = true
					};
				}

				IsRunning = false;
				return await GetFirstError(response.ResponseObject);
			}
			return new Result
			{
				DidSucceed = true
			};
		}

		/// <summary>
		/// Gathers the fare keys of every fare in every segment of every price-summary journey,
		/// then requests the rules for each key one at a time through a single helper. The first
		/// network, status or parse failure stops the loop, so later keys are never requested. With
		/// no journeys, no request is sent and the call succeeds.
		/// </summary>
		public virtual async Task<Result> FetchFareRules()
		{
			if (!IsRunning)
			{
				IsRunning = true;
				var shoppingCart = BookingManager.Instance.PriceSummary;
				List<string> fareKeys = new List<string>();
				foreach (var journey in shoppingCart.Journeys)
				{
					foreach (var segment in journey.Segments.Items)
					{
						foreach (var fare in segment.Fares.Items)
						{
							fareKeys.Add(fare.Key);
						}
					}
				}
				// Distinct keeps first-occurrence order. For example, two journeys sharing key K1
				// plus one fare with K2 give [K1, K2] and two requests.
				fareKeys = fareKeys.Distinct().ToList();
				var helper = new BookingServiceHelper();
				foreach (var fareKey in fareKeys)
				{
					var response = await GetRequest(Urls.FareRules + "/" + fareKey);
					if (response.IsNetworkProblem)
					{
						IsRunning = false;
						return response.ToResult();
					}
					if (response != null && response.ResponseObject != null && response.ResponseObject.IsSuccessStatusCode)
					{
						try
						{
							var rawPriceSummary = await response.ResponseObject.Content.ReadAsStringAsync();
							helper.ParseAndLoadFareRule(JObject.Parse(rawPriceSummary));
						}
						catch (Exception ex)
						{
							GoAppCenter.Instance.SendException(ex);
							IsRunning = false;
							return await GetFirstError(response.ResponseObject);
						}
					}
					else
					{
						IsRunning = false;
						return await GetFirstError(response.ResponseObject);
					}
				}
				IsRunning = false;
				return new Result
				{
					DidSucceed = true
				};
			}
			else
			{
				// While busy this reports success, but carries the NoFareKeysInPriceSummary
				// message for callers that read ErrorMessage.
				return new Result
				{
					DidSucceed = true,
					ErrorMessage = AppResources.NoFareKeysInPriceSummary
				};
			}
		}

		/// <summary>
		/// Retrieves a booking by reservation number in the URL path. It loads the booking and its
		/// passengers from the same body, then the price summary, and then switches BookingManager
		/// into snapshot mode. Unlike RetrieveOutStateBooking, it does not fetch check-in
		/// requirements.
		/// </summary>
		public virtual async Task<Result> RetrieveMemberOutStateBooking()
		{
			if (!IsRunning)
			{
				IsRunning = true;
				// With no reservation number, it fails without sending any request.
				if (string.IsNullOrEmpty(BookingRetrievalManager.Instance.ReservationNumber))
				{
					IsRunning = false;
					return new Result
					{
						DidSucceed = false,
						ErrorMessage = AppResources.BookingRetrievalManagerNoReservation
					};
				}
				var endPoint = Urls.BookingRetrieve + "/" + BookingRetrievalManager.Instance.ReservationNumber;
				var response = await GetRequest(endPoint, true, null, true);
				if (response.IsNetworkProblem)
				{
					IsRunning = false;
					return response.ToResult();
				}
				if (response != null && response.ResponseObject != null && response.ResponseObject.IsSuccessStatusCode)
				{
					try
					{
						var rawBooking = await response.ResponseObject.Content.ReadAsStringAsync();
						var bookingHelper = new BookingServiceHelper();
						bookingHelper.ParseAndLoadBooking(JObject.Parse(rawBooking), false);
						// NewInstance gives a fresh passenger helper for each retrieval. The raw
						// string is parsed a second time for it.
						var passengerServiceHelper = DependencyService.Get<IPassengerServiceHelper>(DependencyFetchTarget.NewInstance);
						passengerServiceHelper.ParseAndLoad(JObject.Parse(rawBooking));
					}
					catch (Exception ex)
					{
						GoAppCenter.Instance.SendException(ex);
						IsRunning = false;
						return await GetFirstError(response.ResponseObject);
					}
					// Must run before RetrievePriceSummary, which returns UnableToGetPriceSummary
					// as a failure whenever IsRunning is set.
					IsRunning = false;
					var priceSummaryResult = await RetrievePriceSummary();
	
					if (!priceSummaryResult.DidSucceed)
					{
						return priceSummaryResult;
					}
					BookingManager.Instance.BookingSnapShotMode = true;
					CreateSnapShot();
					
					return new Result
					{
						DidSucceed = true
					};
				}
				IsRunning = false;
				return await GetFirstError(response.ResponseObject);
			}
			return new Result
			{
				DidSucceed = true
			};
		}



		/// <summary>
		/// Retrieves a booking by the lookup fields built in buildQueryCollection. It then follows
		/// the same load, price summary and snapshot sequence as the member path, and finally loads
		/// check-in requirements.
		/// </summary>
		public virtual async Task<Result> RetrieveOutStateBooking()
		{
			if (IsRunning)
			{
				return new Result
				{
					DidSucceed = true
				};
			}
			IsRunning = true;
			var response = await GetRequest(Urls.BookingRetrieve, true, buildQueryCollection(), true);
			var validationResults = await ValidateResponse(response);
			if (!validationResults.DidSucceed)
			{
				IsRunning = false;
				return validationResults;
			}
			try
			{
				var rawBooking = await response.ResponseObject.Content.ReadAsStringAsync();
				var bookingHelper = new BookingServiceHelper();
				bookingHelper.ParseAndLoadBooking(JObject.Parse(rawBooking), false);
				var passengerServiceHelper = DependencyService.Get<IPassengerServiceHelper>(DependencyFetchTarget.NewInstance);
				passengerServiceHelper.ParseAndLoad(JObject.Parse(rawBooking));
			}
			catch (Exception ex)
			{
				GoAppCenter.Instance.SendException(ex);
				IsRunning = false;
				return await GetFirstError(response.ResponseObject);
			}
			IsRunning = false;
			var priceSummaryResult = await RetrievePriceSummary();
			if (!priceSummaryResult.DidSucceed)
			{
				return priceSummaryResult;
			}
			BookingManager.Instance.BookingSnapShotMode = true;
			CreateSnapShot();
			// The check-in requirements result is ignored, so a failure there still leaves this
			// method reporting success.
			await RetrieveCheckInRequirements();
			return new Result
			{
				DidSucceed = true
			};
		}

		/// <summary>
		/// Stores Clone results of the live price summary, price breakdown and shopping cart in
		/// BookingShoppingCartSnapShot. In this class it is called only after the price summary has
		/// loaded and BookingSnapShotMode has been set.
		/// </summary>
		public void CreateSnapShot()
		{
			var priceSummaryClone = BookingManager.Instance.PriceSummary.Clone<PriceSummary>();
			var priceBreakdownClone = BookingManager.Instance.PriceBreakdown.Clone<MobileServices.Models.Booking.nsk.PriceBreakdown>();
			var shoppingCartClone = BookingManager.Instance.ShoppingCart.Clone<MobileServices.Models.ShoppingCart.ShoppingCart>();

			BookingManager.Instance.BookingShoppingCartSnapShot.PriceSummary = priceSummaryClone;
			BookingManager.Instance.BookingShoppingCartSnapShot.PriceBreakdown = priceBreakdownClone;
			BookingManager.Instance.BookingShoppingCartSnapShot.ShoppingCart = shoppingCartClone;
		}

		public virtual async Task<Result> Reset()
		{
			if (IsRunning)
			{
				return new Result
				{
					DidSucceed = true
				};
			}
			IsRunning = true;
			// The reset request is a DELETE. The UI message below is sent only after validation
			// succeeds, so listeners clear their state only when the server accepted the reset.
			var response = await DeleteRequest(Urls.BookingReset);
			var validationResults = await ValidateResponse(response);
			if (!validationResults.DidSucceed)
			{
				IsRunning = false;
				return validationResults;
			}
			// Create a event to reset the manager and clear out anything in the UI
			MessagingCenterWrapper.SendOnMainThread(this, "Booking_Reset");
			IsRunning = false;
			return new Result
			{
				DidSucceed = true
			};
		}

		/// <summary>
		/// Reads the same Urls.Booking resource as RetrieveInStateBooking but loads only the price
		/// summary from it. Unlike most methods, it reports failure when busy, so the chained
		/// callers clear IsRunning before calling it.
		/// </summary>
		public virtual async Task<Result> RetrievePriceSummary()
		{
			if (IsRunning)
			{
				return new Result
				{
					DidSucceed = false,
					ErrorMessage = AppResources.UnableToGetPriceSummary
				};
			}

			IsRunning = true;
			var response = await GetRequest(Urls.Booking);
			var validationResults = await ValidateResponse(response);
			if (!validationResults.DidSucceed)
			{
				IsRunning = false;
				return validationResults;
			}
			try
			{
				var rawPriceSummary = await response.ResponseObject.Content.ReadAsStringAsync();
				var helper = new BookingServiceHelper();
				helper.ParseAndLoadPriceSummary(JObject.Parse(rawPriceSummary));
				IsRunning = false;
				return new Result
				{
					DidSucceed = true
				};
			}
			catch (Exception ex)
			{
				GoAppCenter.Instance.SendException(ex);
				IsRunning = false;
				// Parse failures return the generic InvalidParseOfPriceSummary message instead of
				// the server's first error.
				return new Result
				{
					DidSucceed = false,
					ErrorMessage = AppResources.InvalidParseOfPriceSummary
				};
			}
		}

		/// <summary>
		/// Requests check-in requirements for each segment of each check-in journey, keyed by the
		/// segment's sell key. Journeys with null or empty segment lists are skipped. BookingDetail
		/// must be non-null, since only CheckInJourneys is checked for null.
		/// </summary>
		public virtual async Task<Result> RetrieveCheckInRequirements()
		{
			if (IsRunning)
			{
				return new Result
				{
					DidSucceed = true
				};
			}
			IsRunning = true;
			if (BookingManager.Instance.BookingDetail.CheckInJourneys != null)
			{
				foreach (var checkInJourney in BookingManager.Instance.BookingDetail.CheckInJourneys)
				{
					if (checkInJourney.Journey?.Segments?.Items != null)
					{
						if ((checkInJourney.Journey.Segments.Items.Count > 0))
						{
							foreach (var segment in checkInJourney.Journey.Segments.Items)
							{
								var endPoint = Urls.BookingCheckIn + "/segment/" + segment.SellKey + "/requirements";
								var response = await GetRequest(endPoint);
								var validationResults = await ValidateResponse(response);
								if (!validationResults.DidSucceed)
								{
									IsRunning = false;
									return validationResults;
								}
								try
								{
									var rawCheckInRequirements = await response.ResponseObject.Content.ReadAsStringAsync();
									var helper = new BookingServiceHelper();
									// Results are filed under the journey's sell key, not the
									// segment's, so every segment of one journey loads into the
									// same journey entry.
									helper.ParseAndLoadCheckInRequirements(checkInJourney.Journey.SellKey, JObject.Parse(rawCheckInRequirements));
								}
								catch (Exception ex)
								{
									GoAppCenter.Instance.SendException(ex);
									IsRunning = false;
									return await GetFirstError(response.ResponseObject);
								}
							}
						}
					}
				}
			}
			IsRunning = false;
			return new Result
			{
				DidSucceed = true
			};
		}

		/// <summary>
		/// Returns the status of the last payment parsed from the booking's payments in
		/// ResponseObject. This is null when the helper finds no payment.
		/// </summary>
		public virtual async Task<Result> RetrieveBookingPayments()
		{
			if (IsRunning)
			{
				return new Result
				{
					DidSucceed = true
				};
			}
			IsRunning = true;
			var response = await GetRequest(Urls.BookingPayments);
			var validationResults = await ValidateResponse(response);
			if (!validationResults.DidSucceed)
			{
				IsRunning = false;
				return validationResults;
			}
			PaymentOnBooking payment;
			try
			{
				var rawPaymentResponse = await response.ResponseObject.Content.ReadAsStringAsync();
				var paymentData = JObject.Parse(rawPaymentResponse);
				payment = PaymentServiceHelper.ParseLastPaymentMade(paymentData);
			}
			catch (Exception ex)
			{
				GoAppCenter.Instance.SendException(ex);
				IsRunning = false;
				return await GetFirstError(response.ResponseObject);
			}
			IsRunning = false;
			return new Result
			{
				DidSucceed = true,
				ResponseObject = payment?.Status
			};
		}



		/// <summary>
		/// Builds the query collection.
		/// </summary>
		/// <returns>The query collection.</returns>
		UriQueryCollection buildQueryCollection()
		{
			// Adds a parameter only when its source value is non-null, so an empty string is still
			// sent. A selected station with a null IATA code is sent as an empty value.
			// BookingRetrievalManager.Instance.Booking must be non-null.
			var queryCollection = new UriQueryCollection();
			if (BookingRetrievalManager.Instance.ReservationNumber != null)
			{
				queryCollection.Add(Constants.recordLocator, BookingRetrievalManager.Instance.ReservationNumber);
			}
			if (BookingRetrievalManager.Instance.CardNumber != null)
			{
				queryCollection.Add(Constants.creditCard, BookingRetrievalManager.Instance.CardNumber);
			}
			if (BookingRetrievalManager.Instance.Email != null)
			{
				queryCollection.Add(Constants.email, BookingRetrievalManager.Instance.Email);
			}
			if (BookingRetrievalManager.Instance.LastName != null)
			{
				queryCollection.Add(Constants.LastName, BookingRetrievalManager.Instance.LastName);
			}
			if (BookingRetrievalManager.Instance.FirstName != null)
			{
				queryCollection.Add(Constants.FirstName, BookingRetrievalManager.Instance.FirstName);
			}

			if (BookingRetrievalManager.Instance.Booking.SelectedOriginStation != null)
			{
				queryCollection.Add(Constants.origin, BookingRetrievalManager.Instance.Booking.SelectedOriginStation.IATACode ?? string.Empty);
			}
			if (BookingRetrievalManager.Instance.Booking.SelectedDestinationStation != null)
			{
				queryCollection.Add(Constants.destination, BookingRetrievalManager.Instance.Booking.SelectedDestinationStation.IATACode ?? string.Empty);
			}
			return queryCollection;

		}

	}
}
