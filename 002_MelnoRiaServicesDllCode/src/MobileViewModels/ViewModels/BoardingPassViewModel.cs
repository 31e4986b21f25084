/*
 * Builds the boarding pass screen from the passes that BoardingPassManager holds. Init groups them
 * into one carousel per segment with a route label for each, SetInitialSegment then shows the
 * first, and the segment command switches between them. Setting CurrentSegment moves
 * CurrentBoardingPass to that segment's first pass. Each pass becomes a
 * PassengerBoardingPassViewModel: its text times are parsed, and its barcode is drawn with ZXing
 * into an in-memory bitmap.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using Xamarin.Forms;
using ZXing;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels
{
    /// <summary>
    /// View model of the boarding pass screen: the passes of the journey in BoardingPassManager,
    /// one carousel of passenger passes per segment, and the way back home.
    /// </summary>
    public class BoardingPassViewModel : BaseViewModel, IBoardingPassViewModel
    {
        private PassengerBoardingPassViewModel _currentBoardingPass;
        private List<PassengerBoardingPassViewModel> _currentSegment;
        private List<List<PassengerBoardingPassViewModel>> _paxBoardingPassesCarousels = new List<List<PassengerBoardingPassViewModel>>();
        private List<string> _segmentMarketPairs = new List<string>();

        /// <summary>
        /// Neither the price summary nor the member subscriptions are made, because the screen
        /// takes its data from BoardingPassManager alone.
        /// </summary>
        public BoardingPassViewModel() : base(false, false)
        {
        }

        public virtual JourneyBoardingPass JourneyBoardingPass => BoardingPassManager.Instance.JourneyBoardingPass;

        public virtual PassengerBoardingPassViewModel CurrentBoardingPass
        {
            get => _currentBoardingPass;
            set => SetObservableProperty(ref _currentBoardingPass, value);
        }

        /// <summary>
        /// The passes of the segment on show; the first of them becomes the current pass.
        /// </summary>
        public virtual List<PassengerBoardingPassViewModel> CurrentSegment
        {
            get => _currentSegment;
            // The lambda reads the new list, so a null or empty segment sets CurrentBoardingPass
            // to null.
            set => SetObservableProperty(ref _currentSegment, value, () => CurrentBoardingPass = value?.FirstOrDefault());
        }

        /// <summary>
        /// One list of passenger passes per segment, in segment order.
        /// </summary>
        public virtual List<List<PassengerBoardingPassViewModel>> PaxBoardingPassesCarousels
        {
            get => _paxBoardingPassesCarousels;
            set => SetObservableProperty(ref _paxBoardingPassesCarousels, value);
        }

        /// <summary>
        /// "Origin - Destination" of each segment, in the order of PaxBoardingPassesCarousels.
        /// </summary>
        public virtual List<string> SegmentMarketPairs
        {
            get => _segmentMarketPairs;
            set => SetObservableProperty(ref _segmentMarketPairs, value);
        }

        /// <summary>
        /// Shows the segment whose index is the command parameter.
        /// </summary>
        public virtual ICommand HandleSegmentSelectionCommand => new Command(index =>
        {
            // The invariant conversion accepts an int or numeric text such as a XAML
            // CommandParameter "1". An index outside the carousels is ignored.
            var segmentIndex = Convert.ToInt32(index, CultureInfo.InvariantCulture);
            if (segmentIndex >= 0 && segmentIndex < PaxBoardingPassesCarousels.Count)
            {
                CurrentSegment = PaxBoardingPassesCarousels[segmentIndex];
            }
        });

        public virtual ICommand NavigateHomeCommand => new Command(async () => await HomeButtonClicked(Application.Current?.MainPage?.Navigation));

        /// <summary>
        /// Builds the carousels from the passes that BoardingPassManager holds.
        /// </summary>
        public override void Init()
        {
            // Init runs from the base constructor, so BoardingPassManager must hold the passes
            // before this view model is created. Both lists are built locally and assigned at the
            // end, which raises one change each.
            var carousels = new List<List<PassengerBoardingPassViewModel>>();
            var marketPairs = new List<string>();
            var passes = BoardingPassManager.Instance.PassengerSegmentBoardingPasses ?? new List<GoPassengerSegmentBoardingPass>();
            // Groups by SegmentIndex in ascending order: passes with segment indexes 1, 0, 0 give
            // two carousels, with segment 0's two passes first. A null pass list leaves both lists
            // empty.
            foreach (var segmentPasses in passes.GroupBy(p => p.SegmentIndex).OrderBy(g => g.Key))
            {
                // The route label comes from the group's first pass in manager order, before the
                // passengers are sorted.
                var first = segmentPasses.First();
                marketPairs.Add(first.Origin + " - " + first.Destination);
                // Within a segment, passes are ordered by PassengerIndex.
                carousels.Add(segmentPasses.OrderBy(p => p.PassengerIndex).Select(BuildPassengerBoardingPassViewModel).ToList());
            }

            PaxBoardingPassesCarousels = carousels;
            SegmentMarketPairs = marketPairs;
        }

        public virtual void SetInitialSegment()
        {
            // Call after Init. With no segments, both CurrentSegment and CurrentBoardingPass
            // become null.
            CurrentSegment = PaxBoardingPassesCarousels.FirstOrDefault();
        }

        /// <summary>
        /// Closes the boarding pass screen if it is shown modally, then goes home.
        /// </summary>
        public virtual async Task HomeButtonClicked(INavigation navigation)
        {
            // A null navigation or modal stack makes the lifted comparison false, so nothing is
            // popped, but the home navigation still happens.
            if (navigation?.ModalStack?.Count > 0)
            {
                await navigation.PopModalAsync();
            }

            returnToHomePage(navigation);
        }

        public virtual void returnToHomePage(INavigation navigation)
        {
            Commands.NavigateHomeCommand.Execute(null);
        }

        public virtual PassengerBoardingPassViewModel BuildPassengerBoardingPassViewModel(GoPassengerSegmentBoardingPass paxSegmentBoardingPass)
        {
            // The departure time is parsed once and reused as the departure date when the pass's
            // own date is missing or unreadable.
            var departureTime = ParseTime(paxSegmentBoardingPass.DepartureTime);
            // Falls back field by field: FullName when FullNameWithTitle is null, and the
            // journey's RecordLocator when the pass has none. Times that fail to parse stay null.
            return new PassengerBoardingPassViewModel
            {
                BarcodeImageSource = BuildBarcodeImage(paxSegmentBoardingPass.SignedBarcodeData, paxSegmentBoardingPass.BarcodeFormat),
                FullNameWithTitle = paxSegmentBoardingPass.FullNameWithTitle ?? paxSegmentBoardingPass.FullName,
                FareName = paxSegmentBoardingPass.FareName,
                FlightDesignator = paxSegmentBoardingPass.FlightDesignator,
                DepartureDate = ParseTime(paxSegmentBoardingPass.DepartureDate) ?? departureTime,
                DepartureTime = departureTime,
                ArrivalTime = ParseTime(paxSegmentBoardingPass.ArrivalTime),
                BoardingTime = ParseTime(paxSegmentBoardingPass.BoardingTime),
                SeatNumber = paxSegmentBoardingPass.SeatNumber,
                BoardingZone = paxSegmentBoardingPass.BoardingZone,
                SequenceNumber = paxSegmentBoardingPass.SequenceNumber,
                DepartureGate = paxSegmentBoardingPass.DepartureGate,
                Origin = GetStationDisplayText(paxSegmentBoardingPass.Origin),
                Destination = GetStationDisplayText(paxSegmentBoardingPass.Destination),
                OriginName = paxSegmentBoardingPass.OriginName,
                DestinationName = paxSegmentBoardingPass.DestinationName,
                Services = paxSegmentBoardingPass.Services,
                RecordLocator = paxSegmentBoardingPass.RecordLocator ?? JourneyBoardingPass?.RecordLocator,
                ClassOfService = paxSegmentBoardingPass.ClassOfService
            };
        }

        protected virtual string GetStationDisplayText(string station)
        {
            // Station codes are shown as they are; an override can turn them into other display
            // text.
            return station;
        }

        private static DateTime? ParseTime(string value)
        {
            // RoundtripKind keeps a UTC marker as DateTimeKind.Utc instead of shifting the value
            // to local time. Null or unreadable text gives null.
            return DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out var time) ? time : (DateTime?)null;
        }

        /// <summary>
        /// Draws the barcode text in the pass's format (the default format when it names none that
        /// is known) as a black on white bitmap.
        /// </summary>
        private static ImageSource BuildBarcodeImage(string data, string format)
        {
            // No barcode data means no image, not an empty code.
            if (string.IsNullOrEmpty(data))
            {
                return null;
            }

            // Enum.TryParse also accepts numeric text that yields undefined values, which the
            // IsDefined check rejects. A null or unknown format, compared ignoring case, falls
            // back to Constants.Default_Barcode_Format.
            if (!Enum.TryParse(format, true, out BarcodeFormat barcodeFormat) || !Enum.IsDefined(typeof(BarcodeFormat), barcodeFormat))
            {
                barcodeFormat = Constants.Default_Barcode_Format;
            }

            // 300 by 300 with margin 1 is the requested size. The writer may return other
            // dimensions, so the bitmap uses pixelData.Width and Height.
            var writer = new BarcodeWriterPixelData { Format = barcodeFormat, Options = { Width = 300, Height = 300, Margin = 1 } };
            var pixelData = writer.Write(data);
            var bitmap = ToBitmap(pixelData.Pixels, pixelData.Width, pixelData.Height);
            // The factory opens a fresh stream over the same bytes each time, so the image can be
            // loaded more than once.
            return ImageSource.FromStream(() => new MemoryStream(bitmap));
        }

        /// <summary>
        /// A 32-bit BMP file of BGRA pixels given top row first.
        /// </summary>
        private static byte[] ToBitmap(byte[] pixels, int width, int height)
        {
            using (var stream = new MemoryStream())
            using (var writer = new BinaryWriter(stream))
            {
                // The file header holds the BM signature, the total size (54 header bytes plus the
                // pixels), a zero reserved field and the pixel offset 54. A 300 by 300 code gives
                // 360000 pixel bytes and a size of 360054.
                writer.Write((byte)'B');
                writer.Write((byte)'M');
                writer.Write(54 + pixels.Length);
                writer.Write(0);
                writer.Write(54);
                // The 40-byte info header follows: width, then a negative height so rows run top
                // to bottom as the pixels arrive, one plane, 32 bits per pixel and compression 0
                // for uncompressed.
                writer.Write(40);
                writer.Write(width);
                writer.Write(-height);
                writer.Write((short)1);
                writer.Write((short)32);
                writer.Write(0);
                // Next come the image size, 2835 pixels per metre both ways (about 72 dpi), and
                // zero palette counts, since 32-bit pixels use no palette.
                writer.Write(pixels.Length);
                writer.Write(2835);
                writer.Write(2835);
                writer.Write(0);
                writer.Write(0);
                // 32-bit rows are always a multiple of four bytes, so the pixels follow without
                // row padding. BinaryWriter writes little-endian, as the format expects.
                writer.Write(pixels);
                writer.Flush();
                return stream.ToArray();
            }
        }
    }
}
