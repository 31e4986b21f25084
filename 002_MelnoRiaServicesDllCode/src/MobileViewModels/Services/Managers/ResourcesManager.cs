/*
 * Caches the app's reference data in memory, loading each set from DatabaseManager the first time
 * its property is read. Every cached property follows one rule: a null backing field triggers a
 * database read, a non-null value is returned as is, and the setter replaces the cache, so
 * assigning null forces a reload on the next read and a null result from the database is retried
 * on each read. Lists are handed out by reference, so a caller that changes one changes it for
 * every other reader.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Resources;
using MelnoRia.Services.DllCode.MobileAbstractions.Interfaces;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Resources;
using MelnoRia.Services.DllCode.ViewAbstractions.Extensions;
using MelnoRia.Services.DllCode.ViewAbstractions.Services;
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.MobileViewModels.Services.Managers
{
    public class ResourcesManager
    {
        /// <summary>
        /// Backing fields for the properties below; null means not yet loaded.
        /// </summary>
        private List<City> cities;
        private List<Country> countries;
        private List<Country> countriesOrderedByName;
        private DomainSettings domainSettings;
        private List<FeeTag> feeTags;
        private List<Market> markets;
        private List<ProductClass> productClasses;
        private List<PassengerLimit> passengerLimits;
        private List<PaxType> paxTypes;
        private List<PaymentTag> paymentTags;
        private MobileViewModels.Models.Resources resourcesCache;
        private List<SsrGroupResource> ssrGroupResources;
        private List<Station> stations;
        private List<TimeZone> timeZones;
        private List<Title> titles;
        private MobileServices.Models.Settings.BookingCheckInSettings _bookingCheckInSettings;
        private MobileViewModels.Models.FlightSearchSettings _flightSearchSettings;
        private ResourceManager _resourceManager;

        /// <summary>
        /// Set by the static constructor, so the fallback in Instance finds it already assigned.
        /// </summary>
        private static ResourcesManager _instance;

        /// <summary>
        /// Shared across the type; it keeps the localization service resolved in LocalizeService.
        /// </summary>
        private static ResourceCacheService _translationService;

        public static ResourcesManager Instance => _instance ?? (_instance = new ResourcesManager());

        /// <summary>
        /// Creates the shared translation cache and the instance before any member of the type is
        /// used.
        /// </summary>
        static ResourcesManager()
        {
            _translationService = new ResourceCacheService();
            _instance = new ResourcesManager();
        }

        /// <summary>
        /// Built once on first read, looking up the named resource set in the assembly that defines
        /// TranslateExtension.
        /// </summary>
        public virtual ResourceManager ResourceManager
        {
            get
            {
                if (_resourceManager == null)
                {
                    _resourceManager = new ResourceManager("Misatro.DotRez.Mobile.AppResources",
                        typeof(TranslateExtension).GetTypeInfo().Assembly);
                }
                return _resourceManager;
            }
        }

        /// <summary>
        /// LocationManager.GetNearestStations writes distances into this same list, removes entries
        /// and sorts it, so after it runs the cache keeps only stations with coordinates and
        /// markets, ordered by distance, until a new list is assigned.
        /// </summary>
        public virtual List<Station> Stations
        {
            get
            {
                if (stations == null)
                {
                    stations = DatabaseManager.Instance.GetStations();
                }
                return stations;
            }
            set => stations = value;
        }

        public virtual MobileServices.Models.Settings.BookingCheckInSettings BookingCheckInSettings
        {
            get
            {
                if (_bookingCheckInSettings == null)
                {
                    _bookingCheckInSettings = DatabaseManager.Instance.GetBookingCheckInSettings();
                }
                return _bookingCheckInSettings;
            }
            set => _bookingCheckInSettings = value;
        }

        public virtual List<ProductClass> ProductClasses
        {
            get
            {
                if (productClasses == null)
                {
                    productClasses = DatabaseManager.Instance.GetProductClasses();
                }
                return productClasses;
            }
            set => productClasses = value;
        }

        /// <summary>
        /// Resolves ILocalize through DependencyService on first read and stores it on the static
        /// translation cache; if that returns null, resolution is tried again on the next read.
        /// </summary>
        public virtual ILocalize LocalizeService
        {
            get
            {
                if (_translationService.LocalizeService == null)
                {
                    _translationService.LocalizeService = DependencyService.Get<ILocalize>();
                }
                return _translationService.LocalizeService;
            }
        }

        public virtual MobileViewModels.Models.FlightSearchSettings FlightSearchSettings
        {
            get
            {
                if (_flightSearchSettings == null)
                {
                    _flightSearchSettings = DatabaseManager.Instance.GetFlightSearchSettings();
                }
                return _flightSearchSettings;
            }
            set => _flightSearchSettings = value;
        }

        public virtual List<City> Cities
        {
            get
            {
                if (cities == null)
                {
                    cities = DatabaseManager.Instance.GetCities();
                }
                return cities;
            }
            set => cities = value;
        }

        public virtual List<Market> Markets
        {
            get
            {
                if (markets == null)
                {
                    markets = DatabaseManager.Instance.GetMarkets();
                }
                return markets;
            }
            set => markets = value;
        }

        public virtual List<FeeTag> FeeTags
        {
            get
            {
                if (feeTags == null)
                {
                    feeTags = DatabaseManager.Instance.GetFeeTags();
                }
                return feeTags;
            }
            set => feeTags = value;
        }

        public virtual List<PaxType> PassengerTypes
        {
            get
            {
                if (paxTypes == null)
                {
                    paxTypes = DatabaseManager.Instance.GetPaxTypes();
                }
                return paxTypes;
            }
            set => paxTypes = value;
        }

        public virtual List<PaymentTag> PaymentTags
        {
            get
            {
                if (paymentTags == null)
                {
                    paymentTags = DatabaseManager.Instance.GetPaymentTags();
                }
                return paymentTags;
            }
            set => paymentTags = value;
        }

        public virtual List<Country> Countries
        {
            get
            {
                if (countries == null)
                {
                    countries = DatabaseManager.Instance.GetCountries();
                }
                return countries;
            }
            set => countries = value;
        }

        /// <summary>
        /// Sorted once from Countries by Name and has no setter, so assigning Countries later
        /// leaves this ordering unchanged.
        /// </summary>
        public virtual List<Country> CountriesOrderedByName
        {
            get
            {
                if (countriesOrderedByName == null)
                {
                    // OrderBy builds a new list, so sorting here does not reorder the Countries
                    // cache itself.
                    countriesOrderedByName = Countries.OrderBy(arg => arg.Name).ToList();
                }
                return countriesOrderedByName;
            }
        }

        /// <summary>
        /// GetTitleDescriptionFromTitleKey reads through this property, so its first call triggers
        /// the database load.
        /// </summary>
        public virtual List<Title> Titles
        {
            get
            {
                if (titles == null)
                {
                    titles = DatabaseManager.Instance.GetTitles();
                }
                return titles;
            }
            set => titles = value;
        }

        public virtual List<TimeZone> TimeZones
        {
            get
            {
                if (timeZones == null)
                {
                    timeZones = DatabaseManager.Instance.GetTimeZones();
                }
                return timeZones;
            }
            set => timeZones = value;
        }

        public virtual List<SsrGroupResource> SsrGroups
        {
            get
            {
                if (ssrGroupResources == null)
                {
                    ssrGroupResources = DatabaseManager.Instance.GetSsrgroups();
                }
                return ssrGroupResources;
            }
            set => ssrGroupResources = value;
        }

        public virtual DomainSettings DomainSettings
        {
            get
            {
                if (domainSettings == null)
                {
                    domainSettings = DatabaseManager.Instance.GetDomainSettings();
                }
                return domainSettings;
            }
            set => domainSettings = value;
        }

        /// <summary>
        /// Matches the key ignoring case, so "mr" finds a title keyed "MR"; returns an empty
        /// string, never null, when Titles is null, nothing matches or the description is null.
        /// </summary>
        public virtual string GetTitleDescriptionFromTitleKey(string titleKey)
        {
            return Titles?.FirstOrDefault(title =>
                title.TitleKey.Equals(titleKey, System.StringComparison.OrdinalIgnoreCase))?.Description ?? string.Empty;
        }

        /// <summary>
        /// Cached separately from the individual lists above, so replacing one of them does not
        /// change this object or the reverse.
        /// </summary>
        public virtual MobileViewModels.Models.Resources ResourcesCache
        {
            get
            {
                if (resourcesCache == null)
                {
                    resourcesCache = DatabaseManager.Instance.GetResourcesCache();
                }
                return resourcesCache;
            }
            set => resourcesCache = value;
        }

        public virtual List<PassengerLimit> PassengerLimits
        {
            get
            {
                if (passengerLimits == null)
                {
                    passengerLimits = DatabaseManager.Instance.GetPassengerLimits();
                }
                return passengerLimits;
            }
            set => passengerLimits = value;
        }
    }
}
