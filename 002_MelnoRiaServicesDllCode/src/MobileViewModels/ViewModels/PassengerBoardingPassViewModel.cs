/*
 * Holds the data of one passenger's boarding pass for binding: the name, fare, flight, seat,
 * boarding zone and sequence, gate and times, origin and destination, services, record locator,
 * class of service and a barcode image. Each property has a private backing field. Its setter
 * passes that field by reference, with the new value, to SetObservableProperty from BaseViewModel,
 * so whatever that helper does on change applies to every property alike. Init resets only
 * IsSelected and IsRestricted and leaves the pass data as it was.
 */
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels
{
    public class PassengerBoardingPassViewModel:BaseViewModel
    {
        /// <summary>
        /// The barcode is held as a Xamarin.Forms ImageSource, ready to bind. This class never
        /// builds it, so a caller must assign it.
        /// </summary>
        private ImageSource _barcodeImageSource;
        public virtual ImageSource BarcodeImageSource
        {
            get { return _barcodeImageSource; }
            set { SetObservableProperty(ref _barcodeImageSource, value); }
        }

        private string _fullNameWithTitle;
        public virtual string FullNameWithTitle
        {
            get { return _fullNameWithTitle; }
            set { SetObservableProperty(ref _fullNameWithTitle, value); }
        }

        private string _fareName;
        public virtual string FareName
        {
            get { return _fareName; }
            set { SetObservableProperty(ref _fareName, value); }
        }

        private string _flightDesignator;
        public virtual string FlightDesignator
        {
            get { return _flightDesignator; }
            set { SetObservableProperty(ref _flightDesignator, value); }
        }

        /// <summary>
        /// DepartureDate is a separate property from DepartureTime below, and each is set on its
        /// own; nothing here keeps the two in step.
        /// </summary>
        private System.DateTime? _departureDate;
        public virtual System.DateTime? DepartureDate
        {
            get { return _departureDate; }
            set { SetObservableProperty(ref _departureDate, value); }
        }

        private string _seatNumber;
        public virtual string SeatNumber
        {
            get { return _seatNumber; }
            set { SetObservableProperty(ref _seatNumber, value); }
        }

        private string _boardingZone;

        public virtual string BoardingZone
        {
            get { return _boardingZone; }
            set { SetObservableProperty(ref _boardingZone, value); }
        }


        private string _sequenceNumber;
        public virtual string SequenceNumber
        {
            get { return _sequenceNumber; }
            set { SetObservableProperty(ref _sequenceNumber, value); }
        }

        /// <summary>
        /// The fields from here down to _destinationName back the expression-bodied properties that
        /// follow. Those properties work the same way as the block-bodied ones above.
        /// </summary>
        private string _departureGate;

        private System.DateTime? _departureTime;

        private System.DateTime? _gateCloseTime;

        private System.DateTime? _arrivalTime;

        private bool _isSelected;

        private bool _isRestricted;

        private string _origin;

        private string _destination;

        private string _originName;

        private string _destinationName;

        public virtual string DepartureGate
        {
            get => _departureGate;
            set => SetObservableProperty(ref _departureGate, value);
        }

        public virtual System.DateTime? DepartureTime
        {
            get => _departureTime;
            set => SetObservableProperty(ref _departureTime, value);
        }

        public virtual System.DateTime? GateCloseTime
        {
            get => _gateCloseTime;
            set => SetObservableProperty(ref _gateCloseTime, value);
        }

        public virtual System.DateTime? ArrivalTime
        {
            get => _arrivalTime;
            set => SetObservableProperty(ref _arrivalTime, value);
        }

        /// <summary>
        /// IsSelected and IsRestricted are the only properties that Init touches, and it sets both
        /// back to false.
        /// </summary>
        public virtual bool IsSelected
        {
            get => _isSelected;
            set => SetObservableProperty(ref _isSelected, value);
        }

        public virtual bool IsRestricted
        {
            get => _isRestricted;
            set => SetObservableProperty(ref _isRestricted, value);
        }

        /// <summary>
        /// Origin and Destination are set apart from OriginName and DestinationName, and nothing
        /// here derives one pair from the other.
        /// </summary>
        public virtual string Origin
        {
            get => _origin;
            set => SetObservableProperty(ref _origin, value);
        }

        public virtual string Destination
        {
            get => _destination;
            set => SetObservableProperty(ref _destination, value);
        }

        public virtual string OriginName
        {
            get => _originName;
            set => SetObservableProperty(ref _originName, value);
        }

        public virtual string DestinationName
        {
            get => _destinationName;
            set => SetObservableProperty(ref _destinationName, value);
        }

        private string _services;
        public virtual string Services
        {
            get { return _services; }
            set { SetObservableProperty(ref _services, value); }
        }

        private string _recordLocator;
        public virtual string RecordLocator
        {
            get { return _recordLocator; }
            set { SetObservableProperty(ref _recordLocator, value); }
        }

        private System.DateTime? _boardingTime;
        public virtual System.DateTime? BoardingTime
        {
            get { return _boardingTime; }
            set { SetObservableProperty(ref _boardingTime, value); }
        }

        private string _classOfService;
        public virtual string ClassOfService
        {
            get { return _classOfService; }
            set { SetObservableProperty(ref _classOfService, value); }
        }


        public PassengerBoardingPassViewModel() : base(false, false)
        {
        }

        /// <summary>
        /// Assigns the two flags through their setters, so each reset goes through
        /// SetObservableProperty like any other assignment. Values already loaded into the other
        /// properties remain after the call.
        /// </summary>
        public override void Init()
        {
            IsSelected = false;
            IsRestricted = false;

        }
    }
}
