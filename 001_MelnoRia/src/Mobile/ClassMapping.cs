/*
 * Builds one AutoMapper configuration for station, passenger, flight, leg, fare, low-fare and
 * error models, and exposes it through three Map overloads. The constructor runs Init, which
 * registers the type pairs and stores the resulting mapper; the Map methods only forward to it.
 * Many types are registered twice, once to a concrete view model and once to its interface with
 * As, so a request for the interface yields the concrete class. Most maps rely on matching member
 * names, while a few rename members, cast values or fill in fixed values.
 */
using System;
using System.Linq;

using AutoMapper;

using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Trip.Info;
using MelnoRia.Services.DllCode.MobileServices.ServiceContracts;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;

using Quabevik.MelnoRia.ViewModels;
using Quabevik.MelnoRia.ViewModels.ViewModels;
using DepartureEvent = MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.DepartureEvent;
using GateInformation = MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.GateInformation;
using LegSsr = MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.LegSsr;
using Market = MelnoRia.Services.DllCode.MobileServices.Models.Resources.Market;

namespace MelnoRia.Mobile
{
    class ClassMapping : MelnoRia.Services.DllCode.MobileServices.ServiceContracts.IClassMapping
    {
        /// <summary>
        /// Assigned only in Init, which the constructor runs, so it is set before any Map call
        /// unless building the configuration throws. Calling Init again replaces it with a new
        /// mapper.
        /// </summary>
        private IMapper mapper;

        public ClassMapping()
        {
            Init();
        }

        public void Init()
        {
            // Every type pair is declared inside this one lambda. The configuration cannot change
            // after CreateMapper runs, so a new pair has to be added here to be mappable.
            MapperConfiguration config = new MapperConfiguration(cfg =>
            {
                // LINQ's own extension methods are no mapping sources: on a current .NET runtime, AutoMapper 10
                // fails while scanning their private generic helpers.
                cfg.ShouldMapMethod = method => method.DeclaringType != typeof(Enumerable);
                #region Database Models To ViewModels
                cfg.CreateMap<Station, StationViewModel>();
                // Cast<Market> converts each Markets element, so an element that is not a Market
                // throws InvalidCastException when the sequence is enumerated. The Country and
                // City casts throw in the same way if the object is of another type.
                cfg.CreateMap<StationViewModel, Station>()
                    .ForMember(d => d.Markets, o =>
                            o.MapFrom(s => s.Markets.Cast<Market>()))
                    .ForMember(d => d.Country, o => o.MapFrom(s => (Country)s.Country))
                    .ForMember(d => d.City, o => o.MapFrom(s => (City)s.City));

                // As redirects a request for IStationViewModel to the Station-to-StationViewModel
                // map above, so that map must stay registered for this one to work.
                cfg.CreateMap<Station, IStationViewModel>()
                    .As<StationViewModel>();

                cfg.CreateMap<PaxType, PaxTypeViewModel>();
                cfg.CreateMap<PaxType, IPaxTypeViewModel>().As<PaxTypeViewModel>();

				// ReverseMap also registers the Name-to-NameViewModel direction, so both
				// directions share this one declaration.
				cfg.CreateMap<NameViewModel, Name>().ReverseMap();

                cfg.CreateMap<PassengerInfoViewModel, PassengerInfo>();
                cfg.CreateMap<TypeInfoViewModel, TypeInfo>();

                cfg.CreateMap<Title, TitleViewModel>();
                cfg.CreateMap<Title, ITitleViewModel>().As<TitleViewModel>();

				cfg.CreateMap<Country, CountryViewModel>();
				cfg.CreateMap<Country, ICountryViewModel>().As<CountryViewModel>();

                cfg.CreateMap<FlightDate, FlightDateViewModel>();
                cfg.CreateMap<FlightDate, IFlightDateViewModel>().As<FlightDateViewModel>();

                cfg.CreateMap<Flight, GoFlightViewModel>();
                // A request for IFlightViewModel produces a GoFlightViewModel, not any other
                // IFlightViewModel implementation.
                cfg.CreateMap<Flight, IFlightViewModel>().As<GoFlightViewModel>();

                cfg.CreateMap<Leg, LegViewModel>();
                cfg.CreateMap<Leg, ILegViewModel>().As<LegViewModel>();

                cfg.CreateMap<LegInfo, LegInfoViewModel>();
                cfg.CreateMap<LegInfo, ILegInfoViewModel>().As<LegInfoViewModel>();

                cfg.CreateMap<LegNests, LegNestsViewModel>();
                cfg.CreateMap<LegNests, ILegNestsViewModel>().As<LegNestsViewModel>();
                cfg.CreateMap<LegNest, LegNestViewModel>();
                cfg.CreateMap<LegNest, ILegNestViewModel>().As<LegNestViewModel>();

                cfg.CreateMap<LegSsrs, LegSsrsViewModel>();
                cfg.CreateMap<LegSsrs, ILegSsrsViewModel>().As<LegSsrsViewModel>();
                cfg.CreateMap<LegSsr, LegSsrViewModel>();
                cfg.CreateMap<LegSsr, ILegSsrViewModel>().As<LegSsrViewModel>();

                cfg.CreateMap<OperationsInfo, OperationsInfoViewModel>();
                cfg.CreateMap<OperationsInfo, IOperationsInfoViewModel>().As<OperationsInfoViewModel>();

                cfg.CreateMap<FlightDesignator, FlightDesignatorViewModel>();
                cfg.CreateMap<FlightDesignator, IFlightDesignatorViewModel>().As<FlightDesignatorViewModel>();

                cfg.CreateMap<GateInformation, GateInformationViewModel>();
                cfg.CreateMap<GateInformation, IGateInformationViewModel>().As<GateInformationViewModel>();

                cfg.CreateMap<DepartureEvent, DepartureEventViewModel>();
                cfg.CreateMap<DepartureEvent, IDepartureEventViewModel>().As<DepartureEventViewModel>();

				cfg.CreateMap<Fare, GoFareViewModel>();
				cfg.CreateMap<Fare, IFareViewModel>().As<GoFareViewModel>();

                cfg.CreateMap<PassengerFare, PassengerFareViewModel>();
                cfg.CreateMap<PassengerFare, IPassengerFareViewModel>().As<PassengerFareViewModel>();

                cfg.CreateMap<ServiceCharge, ServiceChargeViewModel>();
                cfg.CreateMap<ServiceCharge, IServiceChargeViewModel>().As<ServiceChargeViewModel>();

                #endregion

                #region ViewModels To Database Models


                // Flight is skipped, so a new FlightFareSelection keeps its default Flight, and an
                // existing destination keeps the Flight it already holds.
                cfg.CreateMap<FlightFareSelectionViewModel, FlightFareSelection>()
                   .ForMember(m => m.Flight, opt => opt.Ignore());

                cfg.CreateMap<FlightViewModel, Flight>();
                // The source here is the interface, so any ILegViewModel implementation maps
                // through this single map, using only the members the interface declares.
                cfg.CreateMap<ILegViewModel, Leg>();

                cfg.CreateMap<LegInfoViewModel, LegInfo>();
                cfg.CreateMap<ILegNestsViewModel, LegNests>();
                cfg.CreateMap<ILegNestViewModel, LegNest>();
                cfg.CreateMap<ILegSsrsViewModel, LegSsrs>();
                cfg.CreateMap<ILegSsrViewModel, LegSsr>();
                cfg.CreateMap<OperationsInfoViewModel, OperationsInfo>();
                cfg.CreateMap<IOperationsInfoViewModel, OperationsInfo>();
                cfg.CreateMap<GateInformationViewModel, GateInformation>();
                cfg.CreateMap<DepartureEventViewModel, DepartureEvent>();
                cfg.CreateMap<FlightDesignatorViewModel, FlightDesignator>();
                cfg.CreateMap<IFareViewModel, Fare>();
                cfg.CreateMap<IPassengerFareViewModel, PassengerFare>();
                cfg.CreateMap<IServiceChargeViewModel, ServiceCharge>();

                // Only the listed members are renamed. DistributionOption,
                // MarketingNotificationPreference and CultureCode are constants, so every contact
                // mapped here gets email distribution, an email notification preference and
                // "en-US", whatever the passenger holds. HomePhone takes the full mobile number,
                // and OtherPhone takes the full emergency number.
                cfg.CreateMap<GoPassengerViewModel, BookingContact>()
                    .ForMember(d => d.AddressLine1, opt => opt.MapFrom(src => src.StreetAddress))
                    .ForMember(d => d.CountryCode, opt => opt.MapFrom(src => src.SelectedCountryCode))
                    .ForMember(d => d.HomePhone, opt => opt.MapFrom(src => src.FullMobilePhoneNumber))
                    .ForMember(d => d.OtherPhone, opt => opt.MapFrom(src => src.FullEmergencyPhoneNumber))
                    .ForMember(d => d.EmailAddress, opt => opt.MapFrom(src => src.Email))
                    .ForMember(d => d.DistributionOption, opt => opt.MapFrom((src => DistributionOption.Email)))
                    .ForMember(d => d.MarketingNotificationPreference, opt => opt.MapFrom(src => NotificationPreference.Email))
                    .ForMember(d => d.CultureCode, opt => opt.MapFrom(src => "en-US"));

                #endregion

                #region Low Fare Models
                cfg.CreateMap<LowFareItem, LowFareItemViewModel>();
                cfg.CreateMap<LowFareItem, ILowFareItemViewModel>().As<LowFareItemViewModel>();

                cfg.CreateMap<LowestFareAmount, LowestFareAmountViewModel>();
                cfg.CreateMap<LowestFareAmount, ILowestFareAmountViewModel>().As<LowestFareAmountViewModel>();
                #endregion

                #region Error Models To Return Status As Per Reservation Services
                // ErrorType and Severity both receive the enum member name of src.ErrorType from
                // Enum.GetName, so a value matching a named member becomes that name, and an
                // undefined value gives null. ErrorMessage and OriginalMessage both carry
                // MessageValue, and DidSucceed is always false.
                cfg.CreateMap<ErrorModel, Result>()
                    .ForMember(d => d.ErrorCode, opt => opt.MapFrom(src => src.TitleValue))
                   .ForMember(d => d.ErrorType, opt => opt.MapFrom(src => Enum.GetName(typeof(ErrorType), src.ErrorType)))
				   .ForMember(d => d.Severity, opt => opt.MapFrom(src => Enum.GetName(typeof(ErrorType), src.ErrorType)))
				   .ForMember(d => d.ErrorMessage, opt => opt.MapFrom(src => src.MessageValue))
                    .ForMember(d => d.OriginalMessage, opt => opt.MapFrom(src => src.MessageValue))
                    .ForMember(d => d.DidSucceed, opt => opt.MapFrom(src => false));
                #endregion

                // These same-type maps let callers copy a journey view model, either into a new
                // instance through Map<T> or into an existing one through the three-argument
                // overload.
                cfg.CreateMap<PassengerWeaponJourneyViewModel, PassengerWeaponJourneyViewModel>();
				cfg.CreateMap<PassengerBagJourneyViewModel, PassengerBagJourneyViewModel>();
                cfg.CreateMap<PassengerCancelProtectJourneyViewModel, PassengerCancelProtectJourneyViewModel>();
                cfg.CreateMap<PassengerPaidLoungeJourneyViewModel, PassengerPaidLoungeJourneyViewModel>();
                cfg.CreateMap<PassengerPBJourneyViewModel, PassengerPBJourneyViewModel>();
			});

            // The mapper is created only after every map above is registered, and any map added
            // later must go inside the lambda, not here.
            mapper = config.CreateMapper();
        }

        /// <summary>
        /// The map is chosen from the runtime type of source together with T, so the source's
        /// declared type does not matter.
        /// </summary>
        public T Map<T>(Object source)
        {
            return mapper.Map<T>(source);
        }

        /// <summary>
        /// The map is chosen from the compile-time types T1 and T2, so a source declared as an
        /// interface uses the interface map, such as ILegViewModel to Leg.
        /// </summary>
        public T2 Map<T1, T2>(T1 source)
        {
            return mapper.Map<T1, T2>(source);
        }

        /// <summary>
        /// Writes into the given destination instead of creating a new object and returns the
        /// result. Members ignored by the map, such as FlightFareSelection.Flight, keep their
        /// current values.
        /// </summary>
        public T2 Map<T1, T2>(T1 source, T2 destination)
        {
            return mapper.Map<T1, T2>(source, destination);
        }
    }
}
