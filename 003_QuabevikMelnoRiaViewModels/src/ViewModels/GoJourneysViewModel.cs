/*
 * A journey-list view model that routes a tapped journey to change-booking, check-in or
 * boarding-pass handling, depending on which list it is showing. Init warms shared caches on
 * GoResourceManager.GoInstance (past-booking change settings, boarding-pass banner settings,
 * restricted flights, state codes). It fills each cache only while that cache is still empty. The
 * check-in paths run cancellation, dummy-flight, charter and restricted-sector gates in order.
 * They then ask the resource service for passenger check-in counts and compare them with remaining
 * seat capacity. If there is no room, SellBPSSR sells an SSR to each remaining passenger and
 * commits the booking, and a not-allowed toast is shown instead of opening the details page.
 * BookingManager, BookingRetrievalManager and CheckInManager singletons hold the booking state
 * that these steps share.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk;
using MelnoRia.Services.DllCode.MobileServices.Models.Interfaces.Services;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Models.Booking;
using MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Interfaces;
using Quabevik.MelnoRia.Services.Models;
using Quabevik.MelnoRia.Services.Services;
using Quabevik.MelnoRia.Views.Pages;
using Quabevik.MelnoRia.Resources.Resx;
using Xamarin.Essentials;
using Xamarin.Forms;
using System.Runtime.CompilerServices;
using Plugin.Vibrate.Abstractions;
using Rg.Plugins.Popup.Services;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using MelnoRia.Services.Models;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
	/// <summary>
	/// Extends the shared JourneysViewModel and overrides its Init and ItemTapped hooks with the
	/// airline-specific rules.
	/// </summary>
	public class GoJourneysViewModel : global::MelnoRia.Services.DllCode.MobileViewModels.ViewModels.JourneysViewModel
	{
		private bool _isInternational;

		/// <summary>
		/// The setter goes through SetObservableProperty, so bound views are notified when the
		/// value changes.
		/// </summary>
		public bool IsInternational
		{
			get => _isInternational;
			set => SetObservableProperty(ref _isInternational, value);
		}

		/// <summary>
		/// Loads the shared settings after the base initialisation. Each fetch runs only when its
		/// cache on GoResourceManager.GoInstance is null (or empty, for state codes), so repeated
		/// Init calls do not refetch what is already loaded.
		/// </summary>
		public async override void Init()
		{
			base.Init();

			// The change-booking settings are awaited, but FetchBoardingPassSetting is async void,
			// so the restricted-flights and states requests below start without waiting for it.
			await GetChangeBookingSetting();

			FetchBoardingPassSetting();

			// The restricted-flights result is not read here; this code only triggers the service
			// call that fills the cache.
			if (GoResourceManager.GoInstance.RestrictedFlights == null)
			{
				var goRestrictionFlightsResult =
					await DependencyService.Get<IGoResourceService>().GetGoResourceSettings(ResourceSettingType.RestrictedFlights);
				var _  =goRestrictionFlightsResult?.DidSucceed??false;
			}

			// A null list and an empty list both count as not loaded, so either one triggers a
			// fresh FetchStates.
			if (GoResourceManager.GoInstance.StatesCodes?.Count == 0 || GoResourceManager.GoInstance.StatesCodes == null)
			{
				await DependencyService.Get<IGoResourceService>().FetchStates();
			}

		}
		/// <summary>
		/// Builds GoPastBCS from the service response only when it is null and the call succeeds.
		/// If the call fails, the cache stays null and the next Init tries again. Every exception
		/// is reported to GoAppCenter and is not rethrown.
		/// </summary>
		public async Task GetChangeBookingSetting()
		{
			try
			{


				if (GoResourceManager.GoInstance.GoPastBCS == null)
				{
					Result<MelnoRiaPastBookingChangeSettings> Res = await DependencyService.Get<IGoResourceService>()
					.GetMelnoRiaPastBookingChangeSettings();
					if (Res?.DidSucceed == true)
					{
						try
						{
							// Each date must be exactly yyyy-MM-dd. A missing or malformed value
							// comes back from ParseDate as default(DateTime) rather than stopping
							// the settings from being stored.
							DateTime s_date = ParseDate(Res?.ResponseObject?.StartDate);
							DateTime e_date = ParseDate(Res?.ResponseObject?.EndDate);
							// Starts with an empty list so that FareTypes is never null, even when
							// the response has no fare types.
							List<string> _farTypes = new List<string>();
							if (Res?.ResponseObject?.FareTypes?.FareType?.Any() == true)
							{
								_farTypes = Res?.ResponseObject?.FareTypes?.FareType;
							}

							bool enabled = false;
							// Convert.ToBoolean gives false for a null value. A value it cannot
							// convert throws; that exception is reported and Enabled falls back to
							// false.
							try
							{
								enabled = Convert.ToBoolean(Res?.ResponseObject?.Enabled);
							}
							catch (Exception e)
							{
								GoAppCenter.Instance.SendException(e);
								enabled = false;
							}

							// The model goes into the shared singleton, so later screens read
							// these settings without calling the service again.
							GoResourceManager.GoInstance.GoPastBCS = new MelnoRiaPastBookingChangeSettingsModel()
							{
								StartDate = s_date,
								EndDate = e_date,
								Enabled = enabled,
								FareTypes = _farTypes
							};
						}
						catch (Exception ex)
						{
							GoAppCenter.Instance.SendException(ex);
						}
					}
				}
			}
			catch (Exception ex)
			{
				GoAppCenter.Instance.SendException(ex);
			}
		}
		/// <summary>
		/// Parses with the invariant culture so that the device locale cannot change how the fixed
		/// pattern is read. On any failure, including a null input, it reports the exception and
		/// returns DateTime's default value (midnight, 1 January of year 1).
		/// </summary>
		public DateTime ParseDate(string date)
		{
			try
			{
				return DateTime.ParseExact(date, "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
			}
			catch (Exception ex)
			{
GoAppCenter.Instance.SendException(ex);

			}
			return new DateTime();
		}
		/// <summary>
		/// Requests the banner settings only while the cache is null; the service call itself fills
		/// the cache. Exceptions are reported and not rethrown.
		/// </summary>
		public async void FetchBoardingPassSetting()
		{
			try
			{
				if (GoResourceManager.GoInstance.BoardingPassBannerSettings == null)
				{
					await DependencyService.Get<IGoResourceService>().GetMelnoRiaBoardingPassBannerSettings();
				}
			}
			catch (Exception e)
			{
				GoAppCenter.Instance.SendException(e);
			}
		}

		/// <summary>
		/// Casts the tapped item to JourneyViewModel and branches on JourneyListFlag. Each case
		/// stops at the first blocking condition: it shows a toast and breaks out, or it pushes the
		/// next page.
		/// </summary>
		public override async Task ItemTapped(ItemTappedEventArgs e)
		{
			var journeyViewModel = e.Item as JourneyViewModel;

			switch (JourneyListFlag)
			{
				case JourneyListFlags.Member_Bookings:
					{
						// A journey counts as past once any segment's departure, converted to UTC
						// using its origin station, is earlier than the server's UTC clock. If the
						// server time is unavailable, the lifted comparison is false and the
						// journey is treated as upcoming.
						var isPast = journeyViewModel?.CheckInJourney?.Journey?.Segments?.Items?.Any(w => BookingManager.Instance?.ServerInfo?.ServerTimeUtc > TimeZoneHelper.ConvertToUtcByStationCode(w?.DepartureTime, w?.Origin)) == true;

						if (!isPast)
						{
							// Clears the earlier booking state and the earlier retrieval results
							// before the reservation is loaded again.
							BookingManager.Instance.Clear();
							BookingManager.Instance.Flow = BookingManager.Flows.CancelBooking;
							BookingRetrievalManager.Instance.ClearRetrievedProperties();
							// When retrieval fails, nothing further happens in this branch and no
							// message is shown from here.
							var getRetrieveBookingResult = await RetrieveMemberBooking(journeyViewModel.ReservationNumber);

							if (getRetrieveBookingResult.DidSucceed)
							{
								try
								{
									SetSelectedJourneyIndex(journeyViewModel.Journey);

									// Cancellation warnings here are only informational: once they
									// are shown, execution still continues to the hub page below.
									if (journeyViewModel.CheckInJourney.Journey?.Segments?.Items.Any(w => w?.LegItems?.Items?.Any(leg =>
											leg?.LegInfo?.Status == LegStatus.Pending_Flight_Cancel) == true) == true)
									{
										// Counts all segments and the segments with at least one
										// Pending_Flight_Cancel leg. Either count is -1 when the
										// segment list is null. Example: 2 segments with one
										// pending gives 2 and 1, so the per-leg message is used.
										var totalSeg = journeyViewModel.CheckInJourney.Journey?.Segments?.Items?.Count ?? -1;

										var dPositive = journeyViewModel.CheckInJourney.Journey?.Segments?.Items
											?.Count(w => w?.LegItems?.Items?.Any(leg =>
												leg?.LegInfo?.Status == LegStatus.Pending_Flight_Cancel) == true) ?? -1;

										if (totalSeg != -1 && dPositive != -1)
										{
											// When every segment is affected, one generic message
											// is shown instead of a message per leg.
											if (totalSeg == dPositive)
											{
												ToastManager.Instance.ShowToast(new Toast
												{
													Title = GoHelper.GetResourceString("Error"),
													Description ="Your flight has been cancelled. Please use the ‘Change Booking’ option to re-schedule your flight.",
													Type = Plugin.Toasts.ToastNotificationType.Warning,
													Duration = 5
												});
											}
											else if (journeyViewModel.CheckInJourney.Journey?.Segments?.Items != null)
											{
												var segs = journeyViewModel.CheckInJourney.Journey?.Segments?.Items;

												// The exit flag breaks both loops, so only the first
												// pending-cancel leg found produces a toast.
												bool exit = false;
												foreach (var seg in segs)
												{
													var legs1 = seg?.LegItems?.Items;
													if (legs1 != null)
													{
														foreach (var leg in legs1)
														{
															if (leg != null)
															{
																if (leg.LegInfo?.Status == LegStatus.Pending_Flight_Cancel)
																{

																	// Falls back to a fixed literal when the leg has no
																	// FlightDesignators value. A station with no data
																	// shows as an empty name in the sector text.
																	var carrierC = leg?.FlightDesignators ?? "G8";
																	var originC = GoHelper.FetchStationData(leg.Origin)?.DisplayName ?? string.Empty;
																	var destC = GoHelper.FetchStationData(leg.Destination)?.DisplayName ?? string.Empty;
																	var message = $@"Your flight {carrierC} , sector {originC}-{destC} has been cancelled. Please use the ‘Change Booking’ option to re-schedule your flight.";

																	ToastManager.Instance.ShowToast(new Toast
																	{
																		Title = GoHelper.GetResourceString("Error"),
																		Description = message,
																		Type = Plugin.Toasts.ToastNotificationType.Warning,
																		Duration = 5
																	});

																	exit = true;
																}
															}

															if (exit) break;
														}
													}

													if (exit) break;
												}
											}
										}
									}

									// Sets the flow again and turns off whole-booking management
									// before the SSR catalogue is loaded for the hub page.
									BookingManager.Instance.ManageWholeBooking = false;
									BookingManager.Instance.Flow = BookingManager.Flows.CancelBooking;
									var ssrService = DependencyService.Get<IGoSsrService>();
									IsBusy = true;
									// The hub page is opened only after both the SSR fetch and the
									// cabin-upgrade availability fetch have run. A failed SSR
									// fetch just clears the busy state.
									var ssrResult = await ssrService.FetchAllSSRS();

									if (ssrResult.DidSucceed)
									{
										await CabinUpgradeService.Instance.FetchCabinUpgradeAvailability();
										IsBusy = false;
										// NewInstance gives a fresh hub page on every tap, instead
										// of reusing an earlier one.
										var hubPage = DependencyService.Get<IHubPage>(DependencyFetchTarget.NewInstance);
										await ((IBaseContentPage)View).Navigation.PushAsync((ContentPage)hubPage);
									}
									else
									{
										IsBusy = false;
									}
								}
								catch (Exception ex)
								{
									GoAppCenter.Instance.SendException(ex);
									IsBusy = false;
								}
							}
						}
						else
						{
							// Past journeys cannot be changed here; the user only gets an
							// informational toast.
							ToastManager.Instance.ShowToast(new Toast
							{
								Type = Plugin.Toasts.ToastNotificationType.Info,
								Title = GoHelper.GetResourceString("DepartedFlightsHeader"),
								Description = GoHelper.GetResourceString("HasDepartedFlights")
							});
						}
					}
					break;

				// Works on the journey in BookingManager.Instance.BookingDetail that has the same
				// SellKey as the tapped item, not on the tapped item's own journey object.
				case JourneyListFlags.Check_In:
					{
						// If any segment has a Pending_Flight_Cancel leg, this block always ends
						// the case: it shows either the all-segments toast or the first-leg toast,
						// and never goes on to check-in.
						if (BookingManager.Instance.BookingDetail?.CheckInJourneys?.Where(jou => jou.Journey.SellKey == journeyViewModel.CheckInJourney.Journey.SellKey)
							?.Any(jou => jou.Journey.Segments?.Items.Any(w => w?.LegItems?.Items?.Any(v => v?.LegInfo?.Status == LegStatus.Pending_Flight_Cancel) == true) == true) == true)
						{
							var totalSeg = BookingManager.Instance.BookingDetail?.CheckInJourneys
								?.FirstOrDefault(jou => jou.Journey.SellKey == journeyViewModel.CheckInJourney.Journey.SellKey)
								?.Journey?.Segments?.Items?.Count ?? -1;

							var cancelledSeg = BookingManager.Instance.BookingDetail?.CheckInJourneys
								?.FirstOrDefault(jou => jou.Journey.SellKey == journeyViewModel.CheckInJourney.Journey.SellKey)
								?.Journey?.Segments?.Items?.Count(
									w => w?.LegItems?.Items?.Any(v => v?.LegInfo?.Status == LegStatus.Pending_Flight_Cancel) == true) ?? -1;

							// If a count could not be computed (-1), the case ends silently with
							// no toast.
							if (totalSeg == -1 || cancelledSeg == -1) break;

							if (totalSeg == cancelledSeg)
							{
								ToastManager.Instance.ShowToast(new Toast
								{
									Title = GoHelper.GetResourceString("Error"),
									Description = "Your flight has been cancelled. Please use the ‘Change Booking’ option to re-schedule your flight.",
									Type = Plugin.Toasts.ToastNotificationType.Warning,
									Duration = 5
								});

								break;
							}

							var segs = BookingManager.Instance.BookingDetail?.CheckInJourneys
								?.FirstOrDefault(jou => jou.Journey.SellKey == journeyViewModel.CheckInJourney.Journey.SellKey)
								?.Journey?.Segments?.Items;

							if (segs == null) break;

							bool exit = false;
							foreach (var seg in segs)
							{
								var legs1 = seg?.LegItems?.Items;
								if (legs1 != null)
								{
									foreach (var leg in legs1)
									{
										if (leg != null)
										{
											if (leg.LegInfo?.Status == LegStatus.Pending_Flight_Cancel)
											{


												var carrierC = leg?.FlightDesignators ?? "G8";
												var originC = GoHelper.FetchStationData(leg.Origin)?.DisplayName ?? string.Empty;
												var destC = GoHelper.FetchStationData(leg.Destination)?.DisplayName ?? string.Empty;
												var message = $@"Your flight {carrierC} , sector {originC}-{destC} has been cancelled. Please use the ‘Change Booking’ option to re-schedule your flight.";

												ToastManager.Instance.ShowToast(new Toast
												{
													Title = GoHelper.GetResourceString("Error"),
													Description = message,
													Type = Plugin.Toasts.ToastNotificationType.Warning,
													Duration = 5
												});


												exit = true;
											}
										}

										if (exit) break;
									}
								}

								if (exit) break;
							}

							break;
						}

						// The next gates run in a fixed order: dummy flight, then a leg already
						// Flight_Cancelled, then charter. The first one that matches shows its
						// toast and ends the case.
						var findDummyFlight = BookingManager.Instance.BookingDetail?.CheckInJourneys
							?.FirstOrDefault(jou => jou.Journey.SellKey == journeyViewModel.CheckInJourney.Journey.SellKey)?.Journey;

						if (GoHelper.FindDummyFlight(findDummyFlight))
						{
							ToastManager.Instance.ShowToast(new Toast
							{
								Title = GoHelper.GetResourceString("Error"),
								Description = "Your flight has been cancelled. Please use the ‘Change Booking’ option to re-schedule your flight.",
								Type = Plugin.Toasts.ToastNotificationType.Warning,
								Duration = 5
							});

							break;
						}

						/*Filter out cancelled flights*/
						if (BookingManager.Instance.BookingDetail?.CheckInJourneys
							?.Where(jou => jou.Journey.SellKey == journeyViewModel.CheckInJourney.Journey.SellKey)
							?.Any(jou => jou.Journey.Segments?.Items.Any(w => w?.LegItems?.Items?.Any(a => a?.LegInfo?.Status == LegStatus.Flight_Cancelled) == true) == true) == true)
						{
							// Reached when a leg's status is Flight_Cancelled, as distinct from
							// Pending_Flight_Cancel handled above; the user is sent to the call
							// centre.
							ToastManager.Instance.ShowToast(new Toast
							{
								Title = GoHelper.GetResourceString("Error"),
								Description = "There is a change in your flight status. Kindly contact the Call centre for further updates.",
								Type = Plugin.Toasts.ToastNotificationType.Warning,
								Duration = 5
							});

							break;
						}

						var findCharterFlight = BookingManager.Instance.BookingDetail?.CheckInJourneys
							?.FirstOrDefault(jou => jou.Journey.SellKey == journeyViewModel.CheckInJourney.Journey.SellKey)?.Journey;

						// Charter detection is evaluated against the CheckInUsingPnr flow.
						if (GoHelper.FindCharterFlight(findCharterFlight, BookingManager.Flows.CheckInUsingPnr))
						{
							// Ignore Charter Flights for Checkin for Now.
							ToastManager.Instance.ShowToast(new Toast
							{
								Title = "Alert",
								Description =
									"Web/Mobile Check-in is exempted on this PNR. Kindly contact airport staff or visit the airport check-in counter.",
								Type = Plugin.Toasts.ToastNotificationType.Success,
								Duration = 5
							});

							break;
						}


						// The flow is set before the sector and status checks, so it stays
						// CheckInUsingPnr even when a later check rejects the journey.
						BookingManager.Instance.Flow = BookingManager.Flows.CheckInUsingPnr;

						// Sectors that GoHelper reports as restricted go straight to the
						// not-allowed toast.
						if (GoHelper.IsCheckinRestrictedSectors(journeyViewModel?.CheckInJourney?.Origin, journeyViewModel?.CheckInJourney?.Destination) == false)
						{
							// Check-in proceeds only when three things hold: the core status is
							// Checkin, the journey allows check-in, and the booking holds at least
							// one check-in journey. Otherwise the select-available-journey error
							// is shown.
							if (GoCheckInManager.GoInstance.DetermineCoreCheckInStatus(journeyViewModel.CheckInJourney) ==
								CoreCheckInStatus.Checkin && journeyViewModel.CheckInJourney.CanCheckIn && BookingManager.Instance?.BookingDetail?.CheckInJourneys?.Count > 0)
							{
								if (!IsBusy)
									IsBusy = true;

								// The payload has one request per segment. A successful call is
								// expected to leave the counts in
								// GoResourceManager.GoInstance.PaxCheckInCount, and they are read
								// from there below.
								var resp = await DependencyService.Get<IGoResourceService>()
									.GetCheckinPassengerCount(CheckinCountpayload(journeyViewModel.CheckInJourney.Journey));

								if (resp?.DidSucceed ?? false)
								{
									// Remaining capacity is the maximum seat count (176 when
									// PaxCheckInCount or its MaxSeatCount is unset) minus the
									// passenger segments on the first segment. Example: 176 seats
									// and 3 passengers leave room for 173.
									var maxSeatcount = GoResourceManager.GoInstance?.PaxCheckInCount?.MaxSeatCount ?? 176;

									var adltInfaltCount =
										journeyViewModel.CheckInJourney.Journey?.Segments?.Items?.FirstOrDefault()
											?.PassengerSegments?.Count() ?? 0;

									// Takes the highest count across all segments, so the fullest
									// segment decides the outcome.
									var SelectATBDCount = GoResourceManager.GoInstance.PaxCheckInCount?.SegCount?.Max();

									// Example: a maximum count of 170 is within 173, so the
									// details page opens; 174 is not. If SegCount is null, the
									// lifted comparison is false and the SSR path runs.
									if (SelectATBDCount <= (maxSeatcount - adltInfaltCount))
									{
										IsBusy = false;
										var details = DependencyService.Get<ICheckInDetailsPage>(DependencyFetchTarget.NewInstance);
										details.Init(journeyViewModel.CheckInJourney.Journey);
										await ((IBaseContentPage)View).Navigation.PushAsync((ContentPage)details);
									}
									else
									{
										// Call SSR/Booking Api
										var ssrRes = await SellBPSSR(journeyViewModel.CheckInJourney.Journey);
										// After the SSR sale and commit succeed, the user is told
										// to check in at the airport. If the sale fails, only the
										// busy state is cleared.
										if (ssrRes?.DidSucceed ?? false)
										{
											IsBusy = false;
											ToastManager.Instance.ShowToast(new Toast
											{
												Title = "Check-in Not Allowed",
												Description =
													"For check-in, kindly visit the airport counter 03 hours prior to departure.",
											});
										}
										else
										{
											IsBusy = false;
										}
									}
								}
								else
								{
									IsBusy = false;
								}
							}
							else
							{
								ToastManager.Instance.ShowToast(new Toast
								{
									Title = GoHelper.GetResourceString("Error"),
									Description = GoHelper.GetResourceString("SelectAvailableJourney")
								});
							}
						}
						else
						{
							ToastManager.Instance.ShowToast(new Toast
							{
								Title = "Check-in Not Allowed",
								Description = "Online Check-in is not available for this PNR at the moment. Please proceed to the airport for Check-in."
							});
						}
					}
					break;

				// Uses the tapped item's own journey and runs the same gate sequence as Check_In.
				// Passing every gate reloads the booking through checkinOutboundJourney.
				case JourneyListFlags.Member_Check_In:
					{
						// This one journey object is reused for both the pending-cancel check and
						// the Flight_Cancelled check below.
						var findDummyFlight = journeyViewModel.CheckInJourney.Journey;
						if (findDummyFlight?.Segments?.Items.Any(w => w?.LegItems?.Items?.Any(v => v?.LegInfo?.Status == LegStatus.Pending_Flight_Cancel) == true) == true)
						{
							var totalSeg = journeyViewModel.CheckInJourney.Journey?.Segments?.Items?.Count ?? -1;

							var cancelledSeg = journeyViewModel.CheckInJourney.Journey?.Segments?.Items?.Count(w => w?.LegItems?.Items?.Any(
								v => v?.LegInfo?.Status == LegStatus.Pending_Flight_Cancel) == true) ?? -1;

							if (totalSeg == -1 || cancelledSeg == -1) break;

							if (totalSeg == cancelledSeg)
							{
								ToastManager.Instance.ShowToast(new Toast
								{
									Title = GoHelper.GetResourceString("Error"),
									Description = "Your flight has been cancelled. Please use the ‘Change Booking’ option to re-schedule your flight.",
									Type = Plugin.Toasts.ToastNotificationType.Warning,
									Duration = 5
								});

								break;
							}

							var segs = journeyViewModel.CheckInJourney.Journey?.Segments?.Items;

							if (segs == null) break;

							bool exit = false;
							foreach (var seg in segs)
							{
								var legs1 = seg?.LegItems?.Items;
								if (legs1 != null)
								{
									foreach (var leg in legs1)
									{
										if (leg != null)
										{
											if (leg.LegInfo?.Status == LegStatus.Pending_Flight_Cancel)
											{


												var carrierC = leg?.FlightDesignators ?? "G8";
												var originC = GoHelper.FetchStationData(leg.Origin)?.DisplayName ?? string.Empty;
												var destC = GoHelper.FetchStationData(leg.Destination)?.DisplayName ?? string.Empty;
												var message = $@"Your flight {carrierC} , sector {originC}-{destC} has been cancelled. Please use the ‘Change Booking’ option to re-schedule your flight.";

												ToastManager.Instance.ShowToast(new Toast
												{
													Title = GoHelper.GetResourceString("Error"),
													Description = message,
													Type = Plugin.Toasts.ToastNotificationType.Warning,
													Duration = 5
												});


												exit = true;
											}
										}

										if (exit) break;
									}
								}

								if (exit) break;
							}

							break;
						}

						// The dummy-flight, cancelled and charter gates match the Check_In case,
						// but here they are applied directly to the tapped journey.
						if (GoHelper.FindDummyFlight(journeyViewModel.CheckInJourney.Journey))
						{
							ToastManager.Instance.ShowToast(new Toast
							{
								Title = GoHelper.GetResourceString("Error"),
								Description = "Your flight has been cancelled. Please use the ‘Change Booking’ option to re-schedule your flight.",
								Type = Plugin.Toasts.ToastNotificationType.Warning,
								Duration = 5
							});

							break;
						}

						if (findDummyFlight?.Segments?.Items.Any(w => w?.LegItems?.Items?.Any(x => x?.LegInfo?.Status == LegStatus.Flight_Cancelled) == true) == true)
						{
							ToastManager.Instance.ShowToast(new Toast
							{
								Title = GoHelper.GetResourceString("Error"),
								Description = "There is a change in your flight status. Kindly contact the Call centre for further updates.",
								Type = Plugin.Toasts.ToastNotificationType.Warning,
								Duration = 5
							});

							break;
						}

						var findCharterFlight = journeyViewModel.CheckInJourney.Journey;
						if (GoHelper.FindCharterFlight(findCharterFlight, BookingManager.Flows.CheckInUsingPnr))
						{
							// Ignore Charter Flights for Checkin for Now.
							ToastManager.Instance.ShowToast(new Toast
							{
								Title = "Alert",
								Description =
									"Web/Mobile Check-in is exempted on this PNR. Kindly contact airport staff or visit the airport check-in counter.",
								Type = Plugin.Toasts.ToastNotificationType.Success,
								Duration = 5
							});

							break;
						}



						// Unlike Check_In, there is no CanCheckIn check at this point;
						// checkinOutboundJourney applies it after the booking has been retrieved.
						BookingManager.Instance.Flow = BookingManager.Flows.CheckInUsingPnr;
						if (GoHelper.IsCheckinRestrictedSectors(journeyViewModel?.CheckInJourney?.Origin, journeyViewModel?.CheckInJourney?.Destination) == false)
						{
							if (GoCheckInManager.GoInstance.DetermineCoreCheckInStatus(journeyViewModel.CheckInJourney) ==
								CoreCheckInStatus.Checkin)
							{
								// Flow is assigned again after Clear(), so the booking is
								// retrieved under the check-in flow whatever Clear() does to it.
								BookingManager.Instance.Clear();
								BookingManager.Instance.Flow = BookingManager.Flows.CheckInUsingPnr;
								BookingRetrievalManager.Instance.ClearRetrievedProperties();
								// Not awaited, because the method is async void. ItemTapped
								// returns while retrieval and the capacity check are still
								// running.
								checkinOutboundJourney(journeyViewModel.ReservationNumber, journeyViewModel.CheckInJourney.Journey.SellKey);
							}
							else
							{
								ToastManager.Instance.ShowToast(new Toast
								{
									Title = GoHelper.GetResourceString("Error"),
									Description = GoHelper.GetResourceString("SelectAvailableJourney")
								});
							}
						}
						else
						{
							ToastManager.Instance.ShowToast(new Toast
							{
								Title = "Check-in Not Allowed",
								Description = "Online Check-in is not available for this PNR at the moment. Please proceed to the airport for Check-in."
							});
						}
					}
					break;

				case JourneyListFlags.Boarding_Pass:
					// Boarding-pass data is loaded from the local database by the item's
					// RecordLocatorSellKey before the page is created, so the page opens on that
					// data.
					PopulateBoardingPassManagerFromDb(journeyViewModel.RecordLocatorSellKey);
					var boardingPassPage = DependencyService.Get<IBoardingPassPage>(DependencyFetchTarget.NewInstance);
					await ((IBaseContentPage)View).Navigation.PushAsync((ContentPage)boardingPassPage);
					break;

				case JourneyListFlags.Member_Boarding_Pass:
					// The member variant hands the whole item to RetrieveBoardingPass rather than
					// reading local data here.
					RetrieveBoardingPass(journeyViewModel);
					break;
			}
		}

		/// <summary>
		/// Retrieves the reservation and then runs the capacity check for each check-in journey
		/// whose SellKey matches and whose CanCheckIn is true. It shows the same outcomes as the
		/// Check_In case. Any exception is discarded, and IsBusy is cleared at the end in every
		/// case.
		/// </summary>
		public async void checkinOutboundJourney(string recordLocator,string JourneySellKey)
		{
			IsBusy = true;
			try
			{
				var RetrieveMemberBookingResult = await RetrieveMemberBooking(recordLocator);
				if(RetrieveMemberBookingResult.DidSucceed)
				{
					// Check-in state from an earlier journey is cleared once the fresh booking has
					// been loaded.
					CheckInManager.Instance.Clear();

					// The loop does not stop at the first match, so every matching check-in
					// journey is processed in turn.
					foreach (var journey in BookingManager.Instance.BookingDetail.CheckInJourneys)
					{
						if (journey.Journey.SellKey == JourneySellKey && journey.CanCheckIn)
						{
							if (!IsBusy)
								IsBusy = true;

							var resp = await DependencyService.Get<IGoResourceService>()
								.GetCheckinPassengerCount(CheckinCountpayload(journey.Journey));

							if (resp?.DidSucceed ?? false)
							{
								var maxSeatcount = GoResourceManager.GoInstance?.PaxCheckInCount?.MaxSeatCount ?? 176;

								var adltInfaltCount =
									journey.Journey?.Segments?.Items?.FirstOrDefault()?.PassengerSegments?.Count() ?? 0;

								var SelectATBDCount =
									GoResourceManager.GoInstance.PaxCheckInCount?.SegCount?.Max();

								if (SelectATBDCount <= (maxSeatcount - adltInfaltCount))
								{
									// This path constructs CheckInDetailsPage directly with the
									// journey. The Check_In case resolves it through
									// DependencyService and calls Init instead.
									await ((IBaseContentPage)View).Navigation.PushAsync(new CheckInDetailsPage(
										journey.Journey));
								}
								else
								{
									// Call SSR/Booking Api
									var ssrRes = await SellBPSSR(journey.Journey);
									// As in the Check_In case, the airport toast follows only a
									// successful SSR sale and commit.
									if (ssrRes?.DidSucceed ?? false)
									{
										IsBusy = false;
										ToastManager.Instance.ShowToast(new Toast
										{
											Title = "Check-in Not Allowed",
											Description =
												"For check-in, kindly visit the airport counter 03 hours prior to departure.",
										});
									}
								}
							}
							else
							{
								IsBusy = false;
								ToastManager.Instance.ShowToast(new Toast
								{
									Title = GoHelper.GetResourceString("Error"),
									Description = GoHelper.GetResourceString("NoAvailableCheckInJourney")
								});
							}
						}
					}
				}
			}
			catch
			{
			}

			// Clears IsBusy even when retrieval failed or an exception was discarded, so the busy
			// indicator is never left on.
			IsBusy = false;
		}

		/// <summary>
		/// Builds one count request per segment, taking the stations and departure time from the
		/// segment and the carrier and flight number from its first leg. An empty result and any
		/// exception both give a new empty list; a null segment list throws and ends in the catch.
		/// </summary>
		public List<GetPassengerCheckinCountRequest> CheckinCountpayload(Journey journey)
		{
			try
			{
				List<GetPassengerCheckinCountRequest> data = new List<GetPassengerCheckinCountRequest>();

				foreach (var segment in journey.Segments?.Items)
				{
					// Only the first leg's designator is used, so a multi-leg segment is requested
					// under that single flight number.
					var flightNumber = segment?.LegItems?.Items?.FirstOrDefault()?.FlightDesignator?.FlightNumber;
					var carrierCode = segment?.LegItems?.Items?.FirstOrDefault()?.FlightDesignator?.CarrierCode;

					data.Add(new GetPassengerCheckinCountRequest()
					{
						DepartureStation = segment.DepartureStation,
						ArrivalStation = segment.ArrivalStation,
						DepartureDate = segment.DepartureTime,
						CarrierCode = carrierCode,
						FlightNumber = flightNumber
					});
				}

				// The list is returned only when it has at least one entry.
				if (data?.Count>0)
				{
					return data;
				}

			}
			catch (Exception ex)
			{
				GoAppCenter.Instance.SendException(ex);
			}

			return new List<GetPassengerCheckinCountRequest>();
		}

		/// <summary>
		/// Fetches the SSR catalogue and collects the passengers who still need the BPSSRCode SSR
		/// on this journey. It sells those SSRs in the booking's currency and commits the booking;
		/// the result mirrors the commit. When no passenger qualifies, it succeeds without selling
		/// anything.
		/// </summary>
		public async Task<Result> SellBPSSR(Journey journey)
		{
			try
			{
				//Get SSRs
				var ssrResult = await GoSsrService.GoInstance.FetchAllSSRS();

				if(ssrResult.DidSucceed)
				{
					//Sell BP SSRs
					var JourneyKey = journey.SellKey;
					// Keys are gathered across all segments' passenger segments, so a passenger
					// present on two segments can be added twice.
					var PaxKeys = new List<string>();

					var PassengerSegment =
						journey?.Segments?.Items?.SelectMany(x => x.PassengerSegments)?.ToList();

					// Passengers are skipped when already boarded or when they already hold the
					// BP05 or BP02 SSR codes. Example: 3 passengers, one boarded and one holding
					// BP02, leave 1 key.
					foreach (var PaxSegment in PassengerSegment)
					{
						if (PaxSegment?.LiftStatus == LiftStatus.Boarded)
							continue;

						if (PaxSegment != null && PaxSegment.Ssrs.Any(x => x.SsrCode == GoHelper.BP05SSRCode || x.SsrCode == GoHelper.BP02SSRCode))
							continue;

						if (GoHelper.CheckNullString(PaxSegment?.PassengerKey))
						{
							PaxKeys.Add(PaxSegment.PassengerKey);
						}
					}

					// Nothing left to sell counts as success, so the caller still shows the
					// airport toast.
					if (!(PaxKeys?.Count > 0))
					{
						return new Result { DidSucceed = true };
					}

					// Takes the availability entries for this journey's key with SSR code
					// BPSSRCode, filtered to the passenger keys collected above. Each entry
					// supplies the SsrKey to sell.
					var Ssrs = AncillaryManager.Instance.SsrAvailability?.JourneySsrs?.Where(x => JourneyKey == x.JourneyKey)
						?.SelectMany(ssr => ssr.Ssrs.Where(x => x.SsrCode == GoHelper.BPSSRCode).SelectMany(z => z.PassengersAvailability.Where(x => PaxKeys.Any(key => key == x.Key)).Select(P => P.Value)))?.ToList();

					if (Ssrs != null && System.Linq.Enumerable.Any(Ssrs))
					{
						var ssrService = DependencyService.Get<IGoSsrService>(DependencyFetchTarget.NewInstance);
						List<string> bookingKeys = Ssrs.Select(x => x.SsrKey)?.ToList();

						// The sell uses PaymentFee.CurrencyCode from BookingManager, so that fee
						// must be set before this call.
						var resp = await ssrService.SellBookingSsrs(bookingKeys, BookingManager.Instance.PaymentFee.CurrencyCode);

						if (resp?.DidSucceed == true)
						{
							// Commit Booking
							var resCommit = await BookingService.Instance.CommitBooking();

							// The booking is committed only after the sell succeeds. A failed
							// commit returns a failed result even though the SSRs were sold.
							return resCommit?.DidSucceed == true
								? new Result { DidSucceed = true }
								: new Result { DidSucceed = false };
						}
					}
				}
			}
			catch (Exception ex)
			{
				GoAppCenter.Instance.SendException(ex);
			}

			// Reached when the SSR fetch fails, when no availability entries match, when the sell
			// fails, or when an exception was reported.
			return new Result { DidSucceed = false };
		}
	}
}
