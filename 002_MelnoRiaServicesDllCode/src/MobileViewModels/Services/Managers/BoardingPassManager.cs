/*
 * Builds, caches and refreshes boarding passes for one journey and counts the passes a user still
 * holds. RetrieveBoardingPass looks in local storage first, keyed by record locator plus sell key,
 * and otherwise fetches passes through CheckInService, then reads them back from
 * CheckInManager.Instance.BoardingPassesCollection. StoreAndLoadBoardingPass turns each fetched
 * pass into a per-passenger, per-segment record plus one journey-level record, saves both and
 * exposes them through JourneyBoardingPass and PassengerSegmentBoardingPasses.
 * RefreshCachedBoardingPass needs those properties already filled, because it pairs fresh passes
 * with the stored ones by position. Barcode payloads are decoded from a padded base64 variant
 * before storage.
 */
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Models.Booking;
using MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Interfaces;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers;
using MelnoRia.Services.DllCode.ViewAbstractions;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Xamarin.Forms;
using ZXing;
using System.Text;
using Result = MelnoRia.Services.DllCode.MobileServices.Models.Result;
using BoardingPass = MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.BoardingPass;
using BoardingPassesCollection = MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.BoardingPassesCollection;
using StringExtensions = MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Extensions.StringAndResourceExtensions;

namespace MelnoRia.Services.DllCode.MobileViewModels.Services.Managers
{
    public class BoardingPassManager : BaseManager, IBoardingPassManager
    {
        /// <summary>
        /// Resolved from DependencyService on the first read of Instance and then reused for the
        /// life of the app domain.
        /// </summary>
        private static IBoardingPassManager _instance;
        public static IBoardingPassManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = DependencyService.Get<IBoardingPassManager>();
                }

                return _instance;
            }
        }

        public virtual JourneyBoardingPass JourneyBoardingPass { get; set; }
        public virtual List<GoPassengerSegmentBoardingPass> PassengerSegmentBoardingPasses { get; set; }

        /// <summary>
        /// Clear resets only the two properties above and leaves this list untouched.
        /// </summary>
        public virtual List<string> BoardingPassesJourneyKeys { get; set; }

        /// <summary>
        /// Puts in empty objects rather than null, so a later RefreshCachedBoardingPass passes its
        /// null check and goes on to the network call.
        /// </summary>
        public override void Clear()
        {
            JourneyBoardingPass = new JourneyBoardingPass();
            PassengerSegmentBoardingPasses = new List<GoPassengerSegmentBoardingPass>();
        }

        /// <summary>
        /// Returns success both when the pass comes from storage and when it is fetched; a failed
        /// fetch shows an error toast and returns the service's failing result unchanged.
        /// </summary>
        public virtual async Task<Result> RetrieveBoardingPass(string recordLocator, Journey journey)
        {
            var journeyKey = journey.SellKey;
            // The cache key is a plain concatenation with no separator; StoreAndLoadBoardingPass
            // and generatePassengerSegmentBoardingPass build the same key, so the three must stay
            // in step.
            var bpKey = recordLocator + journeyKey;

            var storedJourneyBoardingPass = DatabaseManager.Instance.GetJourneyBoardingPass(bpKey);
            if (storedJourneyBoardingPass == null)
            {
                var result = await CheckInService.Instance.RetrieveBoardingPassesByJourney(journeyKey, false); 
                if (result.DidSucceed == false)
                {
                    ToastManager.Instance.ShowToast(new Toast()
                    {
                        Title = AppResources.Error,
                        Description = result.ErrorMessage,
                        Type = Plugin.Toasts.ToastNotificationType.Error
                    });

                    return result;
                }

                // Reads the collection that the service call above is expected to have filled on
                // CheckInManager, so this must run after the awaited fetch.
                StoreAndLoadBoardingPass(journey, CheckInManager.Instance.BoardingPassesCollection);
            }
            else
            {
                JourneyBoardingPass = storedJourneyBoardingPass;
                // Only the journey record decides whether to use the cache; the passenger rows are
                // then loaded with the same key and are not checked for emptiness.
                PassengerSegmentBoardingPasses = GoDatabaseManager.GoInstance.GetPassengerSegmentBoardingPasses(bpKey);
            }

            return new Result()
            {
                DidSucceed = true
            };
        }

        /// <summary>
        /// A null or empty collection returns at once and leaves both properties and storage
        /// unchanged. Each passenger row is written to storage as it is built, and the journey row
        /// only after the loop, with its flight designators filled in.
        /// </summary>
        public virtual void StoreAndLoadBoardingPass(Journey journey, BoardingPassesCollection boardingPassesCollection)
        {
            var boardingPasses = boardingPassesCollection?.BoardingPasses;
            if (boardingPasses == null || boardingPasses.Count < 1)
            {
                return;
            }

            var flightDesignators = string.Empty;
            var passengerSegmentBoardingPasses = new List<GoPassengerSegmentBoardingPass>();
            var boardingPassesPassengerNames = new List<global::MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.Name>();
            var journeyBoardingPass = generateJourneyBoardingPass(journey, boardingPassesCollection);
            foreach (var boardingPass in boardingPasses)
            {
                var passengerName = boardingPass?.Passenger.Name;
                // Passenger indexes follow the order in which each first-and-last-name pair first
                // appears, e.g. passes for Ann, Ben, Ann give indexes 0, 1, 0, so repeated passes
                // for one traveller share an index.
                if (!boardingPassesPassengerNames.Exists(o => o?.First == passengerName?.First && o.Last == passengerName.Last))
                {
                    boardingPassesPassengerNames.Add(passengerName);
                }

                var passengerIndex = boardingPassesPassengerNames.FindIndex(o => o?.First == passengerName?.First && o.Last == passengerName.Last);
                var bpSegment = boardingPass?.Segments?.FirstOrDefault();
                // Matches the journey segment by the origin and destination of the pass's first
                // segment.
                var segment = journey?.Segments?.Items?.Find(o => o.Origin == bpSegment?.Designator?.Origin && o.Destination == bpSegment?.Designator?.Destination);
                var segmentIndex = journey?.Segments?.Items?.IndexOf(segment) ?? 0;

                // No segment matched, so the pass is taken to cover one leg of a multi-leg first
                // segment and the index becomes that leg's position; if no leg matches either,
                // IndexOf yields -1. generatePassengerSegmentBoardingPass reads this value as a
                // leg index when it is past the segment count.
                if (segmentIndex == -1)
                {
                    var leg = journey?.Segments?.Items?.FirstOrDefault()?.LegItems?.Items?.Find(x => x.Origin == bpSegment.Designator.Origin && x.Destination == bpSegment.Designator.Destination);
                    segmentIndex = journey?.Segments?.Items?.FirstOrDefault()?.LegItems?.Items?.IndexOf(leg) ?? 0;
                }

                // When the match came from a leg, segment is null and the fare name ends up empty.
                var fareName = GetFriendlyFareName(segment?.Fares?.Items?.FirstOrDefault()?.ProductClass);
                var passengerSegmentBoardingPass = generatePassengerSegmentBoardingPass(boardingPass, journey?.RecordLocator, journey?.SellKey, fareName, passengerIndex, segmentIndex);

                passengerSegmentBoardingPasses.Add(passengerSegmentBoardingPass);
                GoDatabaseManager.GoInstance.SetPassengerSegmentBoardingPass(passengerSegmentBoardingPass);
            }

            foreach (var segment in journey.Segments.Items)
            {
                // The separator is added only before the second segment, e.g. segments with
                // designators A and B give "A, B".
                if (journey.Segments.Items.IndexOf(segment) == 1)
                {
                    flightDesignators = flightDesignators + ", ";
                }

                flightDesignators = flightDesignators + segment.FlightDesignators;
            }

            journeyBoardingPass.FlightDesignators = flightDesignators;
            DatabaseManager.Instance.SetJourneyBoardingPass(journeyBoardingPass);

            // Only signed-out users get this message, since their pass count comes from local
            // storage (see CountAnonBoardingPasses).
            if (!UserManager.Instance.IsLoggedIn)
            {
                MessagingCenterWrapper.SendOnMainThread(this, "Update_Anon_Boarding_Pass_Count");
            }

            JourneyBoardingPass = journeyBoardingPass;
            PassengerSegmentBoardingPasses = passengerSegmentBoardingPasses;
        }

        /// <summary>
        /// Fails without a network call when no journey pass is loaded. Otherwise it fetches again
        /// with the second flag set, and rebuilds rows by position: fresh pass i takes the fare
        /// name and the passenger and segment indexes of stored row i. It stops once i reaches the
        /// stored list's count, so extra fresh passes are dropped.
        /// </summary>
        public virtual async Task<Result> RefreshCachedBoardingPass()
        {
            if (JourneyBoardingPass == null)
            {
                return new Result()
                {
                    DidSucceed = false
                };
            }

            var result = await CheckInService.Instance.RetrieveBoardingPassesByJourney(JourneyBoardingPass.SellKey, true);
            if (result.DidSucceed == false)
            {
                return result;
            }

            // A successful fetch that yields no passes still counts as failure and leaves the
            // stored rows as they were.
            var boardingPasses = CheckInManager.Instance.BoardingPassesCollection?.BoardingPasses;
            if (boardingPasses == null || boardingPasses.Count < 1)
            {
                return new Result()
                {
                    DidSucceed = false
                };
            }

            var passengerSegmentBoardingPasses = new List<GoPassengerSegmentBoardingPass>();
            for (var i = 0; i < boardingPasses.Count; i++)
            {
                if (i >= PassengerSegmentBoardingPasses?.Count)
                {
                    break;
                }

                var passengerSegmentBoardingPass = PassengerSegmentBoardingPasses[i];
                var boardingPass = boardingPasses[i];
                var psBoardingPass = generatePassengerSegmentBoardingPass(boardingPass, 
                    JourneyBoardingPass.RecordLocator, 
                    JourneyBoardingPass.SellKey,
                    passengerSegmentBoardingPass.FareName,
                    passengerSegmentBoardingPass.PassengerIndex,
                    passengerSegmentBoardingPass.SegmentIndex);

                passengerSegmentBoardingPasses.Add(psBoardingPass);
                GoDatabaseManager.GoInstance.SetPassengerSegmentBoardingPass(psBoardingPass);
            }

            // Replaces the whole list, so stored rows past the fresh pass count are no longer
            // exposed here, though they stay in storage.
            PassengerSegmentBoardingPasses = passengerSegmentBoardingPasses;

            return new Result()
            {
                DidSucceed = true
            };
        }

        /// <summary>
        /// The record locator comes from the fetched collection, not from the caller, and the
        /// stored key is that locator plus the journey sell key. Times are kept as their default
        /// ToString text, which CountAnonBoardingPasses parses back.
        /// </summary>
        private JourneyBoardingPass generateJourneyBoardingPass(Journey journey, BoardingPassesCollection boardingPassesCollection)
        {
            var recordLocator = boardingPassesCollection?.RecordLocator;
            var segments = journey?.Segments?.Items;

            var result = new JourneyBoardingPass
            {
                RecordLocatorSellKey = recordLocator + journey.SellKey,
                RecordLocator = recordLocator,
                SellKey = journey?.SellKey,
                Origin = journey?.Origin,
                Destination = journey?.Destination,
                StandardTimeOfDeparture = journey?.StandardTimeOfDeparture.ToString(),
                StandardTimeOfArrival = journey?.StandardTimeOfArrival.ToString(),
                Duration = journey?.Duration,
                JourneyFlightType = journey?.JourneyFlightType,
                PassengerCount = segments?.First()?.PassengerSegments == null ? 0 : segments.First().PassengerSegments.Count,
                SegmentCount = segments == null ? 0 : segments.Count,
                EmailAddress = BookingManager.Instance?.BookingContact?.EmailAddress
            };

            return result;
        }

        /// <summary>
        /// Builds one stored row from the first segment and first leg of a fetched pass. Names,
        /// seat, boarding data and SSR codes come from the pass; terminal-enriched station names
        /// come from the current booking or, failing that, from an already stored row.
        /// </summary>
        protected virtual GoPassengerSegmentBoardingPass generatePassengerSegmentBoardingPass(BoardingPass boardingPass, string recordLocator, string sellKey, string fareName, int passengerIndex, int segmentIndex)
        {
            var name = boardingPass?.Passenger?.Name;
            var bpSegmentOne = boardingPass?.Segments?.FirstOrDefault();
            var designator = bpSegmentOne?.Designator;
            var flightDesignator = bpSegmentOne?.Identifier;
            var legOne = boardingPass?.Segments?.FirstOrDefault()?.Legs?.FirstOrDefault();
            var barcode = boardingPass?.Passenger?.BarCode;
            var barcodeData = string.Empty;
            var signedBarcodeData = string.Empty;
            var originName = designator.Origin;
            var destName = designator.Destination;

            // With no barcode data both barcode strings stay empty. When there is no signed
            // payload the unsigned text is copied in, so SignedBarcodeData is always filled
            // whenever BarcodeData is.
            if (!string.IsNullOrEmpty(barcode?.Data))
            {
                var barcodeDataBytes = decodeBarCodeData(barcode?.Data);
                barcodeData = Encoding.UTF8.GetString(barcodeDataBytes, 0, barcodeDataBytes.Length);

                if (!string.IsNullOrEmpty(barcode?.SignedData))
                {
                    var signedBarcodeDataBytes = decodeBarCodeData(barcode.SignedData);
                    signedBarcodeData = Encoding.UTF8.GetString(signedBarcodeDataBytes, 0, signedBarcodeDataBytes.Length);
                }
                else
                {
                    signedBarcodeData = barcodeData;
                }
            }

            //Build a 'friendlier' Origin and Destination with terminals
            try
            {
                var segments = BookingManager.Instance?.BookingDetail?.CheckInJourneys?.FirstOrDefault(x=>x.Journey.SellKey == sellKey)?.Journey?.Segments?.Items;
                if (segments?.Any() == true)
                {
                    // segmentIndex within range is a real segment index, and the segment's first
                    // leg supplies the terminals.
                    if (segments.Count > segmentIndex)
                    {
                        var segment = segments[segmentIndex];
                        if (segment?.LegItems?.Items?.Any() == true)
                        {
                            var leg = segment.LegItems?.Items?.FirstOrDefault();
                            if (leg?.LegInfo != null)
                            {
                                if (GoHelper.CheckNullString(leg?.LegInfo?.DepartureTerminal))
                                {
                                    originName = $"{originName} (T{leg.LegInfo.DepartureTerminal})";
                                }

                                if (GoHelper.CheckNullString(leg?.LegInfo?.ArrivalTerminal))
                                {
                                    destName = $"{destName} (T{leg.LegInfo.ArrivalTerminal})";
                                }
                            }
                        }
                    }
                    else
                    {
                        // Past the segment count, segmentIndex is read as a position among all
                        // legs of the journey, which matches the leg-index fallback in
                        // StoreAndLoadBoardingPass.
                        var journeyLegs = segments?.SelectMany(x => x.LegItems?.Items)?.ToList();
                        if (journeyLegs?.Count > segmentIndex)
                        {
                            var leg = journeyLegs[segmentIndex];
                            if (leg?.LegInfo != null)
                            {
                                if (GoHelper.CheckNullString(leg?.LegInfo?.DepartureTerminal))
                                {
                                    originName = $"{originName} (T{leg.LegInfo.DepartureTerminal})";
                                }

                                if (GoHelper.CheckNullString(leg?.LegInfo?.ArrivalTerminal))
                                {
                                    destName = $"{destName} (T{leg.LegInfo.ArrivalTerminal})";
                                }
                            }
                        }
                    }
                }
                else
                {
                    // With no booking segments loaded, enriched names are copied from the stored
                    // row that has the same signed barcode text. This keeps terminal names across
                    // a refresh made after the booking detail is gone.
                    var psBP = GoDatabaseManager.GoInstance.GetPassengerSegmentBoardingPasses(recordLocator + sellKey);
                    if (psBP?.Any() == true)
                    {
                        var bp = psBP.FirstOrDefault(x => x.SignedBarcodeData == signedBarcodeData);
                        if (bp != null)
                        {
                            if (GoHelper.CheckNullString(bp.DestinationName))
                            {
                                destName = bp.DestinationName;
                            }

                            if (GoHelper.CheckNullString(bp.OriginName))
                            {
                                originName = bp.OriginName;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure during enrichment is reported and swallowed; the names keep whatever
                // value they had when it was thrown.
                GoAppCenter.Instance.SendException(ex);
            }

            var classOfService = boardingPass?.Segments?.FirstOrDefault()?.ClassOfService;
            var gate = boardingPass?.Segments?.FirstOrDefault()?.DepartureGate;
            var depTimeUtc = TimeZoneHelper.ConvertToUtcByStationCode(designator?.Departure, designator?.Origin);
            // Both ends are converted to UTC by their own station code, so the duration is true
            // elapsed time across time zones.
            var duration = TimeZoneHelper.ConvertToUtcByStationCode(designator?.Arrival, designator?.Destination) - depTimeUtc;
            // Days appear only from one day up, e.g. 1 day 2 h 5 min gives "1d 02h 05m" and 3 h 5
            // min gives "03h 05m".
            var durationString = duration.ToString(duration.Days >= 1 ? "d'd 'hh'h 'mm'm'" : "hh'h 'mm'm'");
            var departure = designator?.Departure?.ToString("O");
            var arrival = designator?.Arrival?.ToString("O");
            // An infant counts only if its name text differs from the passenger's own, so a pass
            // issued to the infant itself is not flagged.
            var hasInfant = boardingPass?.Passenger?.Infant != null && name?.ToString() != boardingPass?.Passenger?.Infant?.Name?.ToString();

            return new GoPassengerSegmentBoardingPass
            {
                BarcodeData = barcodeData,
                SignedBarcodeData = signedBarcodeData,
                BarcodeFormat = barcode?.BarcodeFormat.ToString(),
                RecordLocatorSellKey = recordLocator + sellKey,
                Origin = designator.Origin,
                Destination = designator.Destination,
                OriginName = originName,
                DestinationName = destName,
                DepartureTime = departure,
                ArrivalTime = arrival,
                PassengerFirstName = name?.First,
                PassengerMiddleName = name?.Middle,
                PassengerLastName = name?.Last,
                PassengerTitle = name?.Title,
                FullName = (name?.Title + " " + name?.First + " " + name?.Last).Trim(),
                FullNameSlashStyle = (name?.Last + "/" + name?.First + " " + name?.Title).Trim(),
                HasInfant = hasInfant,
                BPPR = int.TryParse(legOne?.Bppr, out var bppr) ? bppr : (int?)null,
                FlightDesignator = flightDesignator?.CarrierCode + " " + flightDesignator?.Identifier + flightDesignator?.OpSuffix,
                Duration = durationString,
                SeatNumber = legOne?.Seat?.Row.ToString() + legOne?.Seat?.Column,
                BoardingZone = legOne?.Boarding?.BoardingZone?.ToString(),
                SequenceNumber = legOne?.Boarding?.BoardingSequence?.ToString(),
                DepartureGate = gate,
                PassengerIndex = passengerIndex,
                SegmentIndex = segmentIndex,
                Services = generateSSRString(boardingPass),
                FareName = fareName,
                ClassOfService = classOfService
            };
        }

        /// <summary>
        /// Reverses a compact base64 form. '-' and '_' map back to '+' and '/', and the final
        /// character is a digit giving how many '=' to append. For example, "abcdef2" becomes the 8
        /// characters "abcdef==" before decoding. A null input throws; an empty one yields an empty
        /// array.
        /// </summary>
        protected byte[] decodeBarCodeData(string barcodeData)
        {
            if (barcodeData == null)
            {
                throw new ArgumentNullException("input");
            }

            int inputLen = barcodeData.Length;
            if (inputLen < 1)
            {
                return new byte[0];
            }

            int numEqPadChars = barcodeData[inputLen - 1] - '0';
            // A final character below '0' or more than ten above it returns null instead of
            // throwing.
            if (numEqPadChars < 0 || numEqPadChars > 10)
            {
                return null;
            }

            // The count digit itself is dropped, so the array holds the inputLen - 1 payload
            // characters plus the padding.
            char[] standardBase64 = new char[inputLen - 1 + numEqPadChars];

            for (int i = 0; i < inputLen - 1; i++)
            {
                char c = barcodeData[i];
                switch (c)
                {
                    case '-':
                        standardBase64[i] = '+';
                        break;
                    case '_':
                        standardBase64[i] = '/';
                        break;
                    default:
                        standardBase64[i] = c;
                        break;
                }
            }

            for (int i = inputLen - 1; i < standardBase64.Length; i++)
            {
                standardBase64[i] = '=';
            }

            // Throws FormatException if the rebuilt text is not valid base64.
            return Convert.FromBase64CharArray(standardBase64, 0, standardBase64.Length);
        }

        /// <summary>
        /// Looks up the product class by exact code in the loaded resources and strips every space
        /// from its name, e.g. "Economy Plus" gives "EconomyPlus". An empty code or no match gives
        /// an empty string.
        /// </summary>
        public virtual string GetFriendlyFareName(string productClassCode)
        {
            if (string.IsNullOrEmpty(productClassCode))
            {
                return string.Empty;
            }

            var productClass = ResourcesManager.Instance.ProductClasses?.FirstOrDefault(arg => arg.ProductClassCode == productClassCode);
            if (productClass == null)
            {
                return string.Empty;
            }

            return productClass.Name.Replace(" ", string.Empty);
        }

        /// <summary>
        /// Collects the distinct SSR codes of each leg, joined by single spaces; codes repeated
        /// within a leg appear once.
        /// </summary>
        protected string generateSSRString(BoardingPass boardingPass)
        {
            var ssrString = string.Empty;

            for (var segNum = 0; segNum < boardingPass.Segments.Count(); segNum++)
            {
                for (var legNum = 0; legNum < boardingPass.Segments[segNum].Legs.Count(); legNum++)
                {
                    var ssrCodes = new List<string>();
                    foreach (var ssr in boardingPass.Segments[segNum].Legs[legNum].Ssrs)
                    {
                        if (!ssrCodes.Contains(ssr.SsrCode))
                        {
                            ssrCodes.Add(ssr.SsrCode);
                        }
                    }

                    // Reassigned, not appended, on every leg, so the result holds the codes of the
                    // last leg visited.
                    ssrString = string.Join(" ", ssrCodes);
                }
            }

            if (!string.IsNullOrEmpty(ssrString))
            {
                return ssrString;
            }

            // No codes at all give the double-dash resource text rather than an empty string.
            return AppResources.DoubleDash;
        }

        /// <summary>
        /// Counts, over the signed-in user's bookings, the check-in journeys where every passenger
        /// is checked in and the arrival date, taken to local time, is still ahead. It returns 0
        /// when no booking data is loaded.
        /// </summary>
        public virtual int CountMemberBoardingPasses()
        {
            if (UserManager.Instance.Bookings?.BookingData == null)
            {
                return 0;
            }

            var count = 0;
            foreach (var bookingHistoryData in UserManager.Instance.Bookings.BookingData)
            {
                var journeys = bookingHistoryData.CheckInJourneys.Where(x => x.AllPassengersCheckedIn).ToList();

                count += journeys.Count(x => x.ArrivalDate.ToLocalTime() > DateTime.Now);
            }

            return count;
        }

        /// <summary>
        /// Counts locally stored journey passes that are still shown for up to 24 hours after
        /// arrival. The stored arrival text is parsed, moved 24 hours on, converted to UTC by the
        /// destination station and compared with the server's UTC time. When server info is
        /// missing, the comparison against null is false for every pass, so the result is 0.
        /// </summary>
        public virtual int CountAnonBoardingPasses()
        {
            var jbps = DatabaseManager.Instance.GetJourneyBoardingPasses()?.Where(w => BookingManager.Instance.ServerInfo?.ServerTimeUtc < TimeZoneHelper.ConvertToUtcByStationCode(StringExtensions.TryParseToDateTime(w.StandardTimeOfArrival).AddHours(24), w.Destination));
            return jbps == null ? 0 : jbps.Count();
        }
    }
}
