/*
 * Keeps the app's local data in one SQLite database: sessions, downloaded reference resources,
 * settings, member profiles and bookings, recent searches and boarding passes. Callers reach it
 * through the lazily created Instance, and every method that uses the connection serializes on the
 * static locker. UpdateResources is the bridge from downloads to storage: for each received etag
 * it saves the matching in-memory list held by ResourcesManager.Instance and then the etag itself,
 * all inside one transaction. Reads mostly go through SQLiteNetExtensions' GetAllWithChildren,
 * which also loads relationships. Some methods report errors to GoAppCenter and return a fallback,
 * while others let exceptions reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelnoRia.Services.DllCode.MobileAbstractions.Interfaces;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Member;
using MelnoRia.Services.DllCode.MobileServices.Models.Resources;
using MelnoRia.Services.DllCode.MobileServices.Models.Settings;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using Quabevik.MelnoRia.Services.Helpers;
using SQLite;
using SQLiteNetExtensions.Extensions;
using Xamarin.Forms;
using Utilities = MelnoRia.Services.DllCode.MobileAbstractions.Utilities;

namespace MelnoRia.Services.DllCode.MobileViewModels.Services.Managers
{
    public class DatabaseManager
    {
        /// <summary>
        /// Guards only the lazy creation of _instance in Instance. Database work locks on locker
        /// instead, so creating the singleton never waits behind a running query.
        /// </summary>
        static object syncRoot = new object();
        /// <summary>
        /// Static lock taken by each method that touches _connection, so calls from different
        /// threads run one at a time, whichever DatabaseManager object they go through. Monitor
        /// locks are reentrant, which lets UpdateResources call GetMarkets and GetCountries while
        /// it already holds this lock.
        /// </summary>
        private static object locker = new object ();

        /// <summary>
        /// Assigned once, in the constructor, from the platform's ISQLite service. Every read and
        /// write below goes through it.
        /// </summary>
        private readonly SQLiteConnection _connection;
        /// <summary>
        /// volatile so that a thread reading _instance outside the lock in Instance sees either
        /// null or a fully constructed manager, never a half-built one.
        /// </summary>
        private static volatile DatabaseManager _instance;

        /// <summary>
        /// Double-checked locking. The outer null test skips the lock once the manager exists, and
        /// the inner test, under syncRoot, stops two threads that both saw null from each building
        /// a manager.
        /// </summary>
        public static DatabaseManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (syncRoot)
                    {
                        if (_instance == null)
                            _instance = new DatabaseManager();
                    }
                }
                return _instance;
            }
        }

        /// <summary>
        /// When true, GetSession returns the stored session only while it is younger than 15
        /// minutes. When false, it returns whatever session row is stored.
        /// </summary>
        private bool _checkCreationDate = true;

        /// <summary>
        /// Resolves ISQLite with DependencyFetchTarget.GlobalInstance, so DependencyService hands
        /// back its shared service object rather than a new one per call. It then asks that object
        /// for the connection.
        /// </summary>
        public DatabaseManager()
        {
            if (_connection == null)
            {
                _connection = DependencyService.Get<ISQLite>(DependencyFetchTarget.GlobalInstance).GetConnection();
            }
        }

        #region Updated callbacks
        /// <summary>
        /// Updates the resources.
        /// </summary>
        /// <param name="etags">Etags.</param>
        public virtual void UpdateResources (List<ResourceEtag> etags)
        {
            
            // A null or empty list returns before any lock or transaction is opened, so nothing is
            // written.
            if (etags == null || !etags.Any ()) {
                return;
            }
            lock (locker) 
            {
                // The whole batch shares one transaction. It is committed after the loop, and any
                // exception that escapes a branch rolls back every write made so far in this call
                // before being rethrown.
                _connection.BeginTransaction();
                try {
                // Each etag is tested against every branch below; there is no else, so a name that
                // satisfies two tests runs both. Within a branch the resource rows are written
                // before the etag. If the data write throws, the stored etag for that resource is
                // not advanced.
                foreach (ResourceEtag etag in etags) {
                    // Names are compared ordinally, ignoring case. The rows saved come from
                    // ResourcesManager.Instance, not from the etag; the etag only selects which
                    // in-memory list is written.
                    if (String.Equals (etag.Name, MobileAbstractions.Utilities.Urls.ResourceCities, StringComparison.OrdinalIgnoreCase)) {
                        _connection.InsertOrReplaceAllWithChildren (ResourcesManager.Instance.Cities);
                        _connection.InsertOrReplace(etag);
                    }

                    if (String.Equals (etag.Name, MobileAbstractions.Utilities.Urls.ResourceFees, StringComparison.OrdinalIgnoreCase)) {
                        _connection.InsertOrReplaceAllWithChildren (ResourcesManager.Instance.FeeTags);
                        _connection.InsertOrReplace (etag);
                    }

                    if (String.Equals (etag.Name, MobileAbstractions.Utilities.Urls.ResourceMarkets, StringComparison.OrdinalIgnoreCase)) {
                        _connection.InsertOrReplaceAllWithChildren (ResourcesManager.Instance.Markets);
                        _connection.InsertOrReplace(etag);
                    }

                    if (String.Equals (etag.Name, MobileAbstractions.Utilities.Urls.ResourceCountries, StringComparison.OrdinalIgnoreCase)) {
                        _connection.InsertOrReplaceAllWithChildren (ResourcesManager.Instance.Countries);
                        _connection.InsertOrReplace(etag);
                    }

                    if (String.Equals (etag.Name, MobileAbstractions.Utilities.Urls.ResourceTitles, StringComparison.OrdinalIgnoreCase)) {
                        _connection.InsertOrReplaceAllWithChildren (ResourcesManager.Instance.Titles);
                        _connection.InsertOrReplace (etag);
                    }

                    if (String.Equals (etag.Name, MobileAbstractions.Utilities.Urls.ResourcePassengerTypes, StringComparison.OrdinalIgnoreCase)) {
                        _connection.InsertOrReplaceAllWithChildren (ResourcesManager.Instance.PassengerTypes);
                        _connection.InsertOrReplace (etag);
                    }

                    if (String.Equals (etag.Name, MobileAbstractions.Utilities.Urls.ResourceTimeZones, StringComparison.OrdinalIgnoreCase)) {
                        _connection.InsertOrReplaceAllWithChildren (ResourcesManager.Instance.TimeZones);
                        _connection.InsertOrReplace (etag);
                    }

                    if (String.Equals (etag.Name, MobileAbstractions.Utilities.Urls.ResourceSsrGroups, StringComparison.OrdinalIgnoreCase)) {
                        _connection.InsertOrReplaceAllWithChildren (ResourcesManager.Instance.SsrGroups);
                        _connection.InsertOrReplace (etag);
                    }

                    // Unlike the other branches this test uses Contains, which is ordinal and
                    // case-sensitive, so any name that includes the domain-code URL fragment
                    // selects it. DomainSettings is a single object and is written with plain
                    // InsertOrReplace, without children.
                    if (etag.Name.Contains (MobileAbstractions.Utilities.Urls.ResourceDomainWithDomainCode)) {
                        _connection.InsertOrReplace (ResourcesManager.Instance.DomainSettings);
                        _connection.InsertOrReplace (etag);
                    }

                    // A single settings object written without its children, whereas
                    // SetBookingCheckInSettings uses InsertOrReplaceWithChildren.
                    if (String.Equals (etag.Name, MobileAbstractions.Utilities.Urls.SettingsCheckin, StringComparison.OrdinalIgnoreCase)) {
                        _connection.InsertOrReplace (ResourcesManager.Instance.BookingCheckInSettings);
                        _connection.InsertOrReplace (etag);
                    }

                    if (String.Equals (etag.Name, MobileAbstractions.Utilities.Urls.SettingsFlightSearch, StringComparison.OrdinalIgnoreCase)) 
                    {
                        // Errors here are reported and swallowed, so the loop continues and the
                        // transaction still commits the other resources. Only this etag is left
                        // unsaved.
                        try {
                            _connection.InsertOrReplace (ResourcesManager.Instance.FlightSearchSettings);
                            _connection.InsertOrReplace (etag);
                        } catch (Exception e) {
                            GoAppCenter.Instance.SendException (e);
                        }
                    }

                    if (String.Equals(etag.Name, MobileAbstractions.Utilities.Urls.ResourceProductClasses, StringComparison.OrdinalIgnoreCase)) {
                        // Same report-and-continue handling as the flight search settings: a
                        // failure skips the product class etag without rolling back the batch.
                        try {
                            _connection.InsertOrReplaceAllWithChildren(ResourcesManager.Instance.ProductClasses);
                            _connection.InsertOrReplace(etag);
                        } catch (Exception ex) {
                            GoAppCenter.Instance.SendException(ex);
                        }
                    }

                    // Before saving, stations are relinked to the current markets, countries and
                    // cities, so the stored relationships follow the reference lists rather than
                    // whatever the station objects carried in.
                    if (String.Equals (etag.Name, MobileAbstractions.Utilities.Urls.ResourceStations, StringComparison.OrdinalIgnoreCase)) {
                        // If markets are not in memory they are read from the database. GetMarkets
                        // takes locker again, which the reentrant lock allows, and the loaded list
                        // is also kept on ResourcesManager.
                        if (ResourcesManager.Instance.Markets == null) {
                            ResourcesManager.Instance.Markets = GetMarkets();
                        }

                        if (ResourcesManager.Instance.Countries == null) {
                            ResourcesManager.Instance.Countries = GetCountries();
                        }

                        // Works on the in-memory station list itself, so the relinking also
                        // changes the objects that other code reaches through ResourcesManager.
                        List<Station> stations = ResourcesManager.Instance.Stations;
                        foreach (Station station in stations) {
                            // Clearing first means repeated runs rebuild the list instead of
                            // appending. Without it, each call would add another copy of every
                            // matching market.
                            station.Markets.Clear ();
                            foreach (Market market in ResourcesManager.Instance.Markets) {
                                // A station collects every market whose IATACode equals its own,
                                // ignoring case. For example, a station with code "ABC" picks up
                                // markets coded "ABC" or "abc", and a station with a null IATACode
                                // gets no markets.
                                if (station.IATACode != null && station.IATACode.Equals (market.IATACode, StringComparison.OrdinalIgnoreCase)) {
                                    station.Markets.Add (market);
                                }
                            }

                            if (station.CountryCode != null && ResourcesManager.Instance.Countries != null) {
                                // Country becomes the first country whose Code matches CountryCode
                                // ignoring case, or null when none matches. When CountryCode or
                                // the country list is null, the station keeps the Country it
                                // already had.
                                station.Country = ResourcesManager.Instance.Countries.FirstOrDefault (c => station.CountryCode.Equals (c.Code, StringComparison.OrdinalIgnoreCase));
                            }

                            // Cities are not reloaded from the database here. With no cities in
                            // memory, or a null CityCode, the station keeps its existing City.
                            if (station.CityCode != null && ResourcesManager.Instance.Cities != null) {
                                station.City = ResourcesManager.Instance.Cities.FirstOrDefault (c => station.CityCode.Equals (c.CityCode, StringComparison.OrdinalIgnoreCase));
                            }
                        }
                        // Errors are reported and swallowed, so stations and their etag may stay
                        // unsaved while the rest of the batch still commits.
                        try {
                            _connection.InsertOrReplaceAllWithChildren (stations);
                            _connection.InsertOrReplace (etag);
                        } catch (Exception ex) {
                            GoAppCenter.Instance.SendException(ex);
                        }
                    }
                }
                // Reached only when no exception escaped the loop. All rows written in this call
                // become visible together.
                _connection.Commit();
                } catch {
                    // Discards every write of this call, including resources whose branches
                    // already finished. The bare throw then rethrows the original exception with
                    // its stack trace.
                    _connection.Rollback();
                    throw;
                }
            }
        }
        #endregion

        [Obsolete("The app now comes with a seeded database, so deletion/creation of tables at runtime shouldn't be required")]
        void destroyAllTables()
        {
            // Drops each table named below under the lock, deleting all stored data. sqlite-net's
            // DropTable does not fail for a table that is absent.
            lock (locker) {
                _connection.DropTable<Session>();
                _connection.DropTable<Country>();
                _connection.DropTable<Market>();
                _connection.DropTable<Station>();
                _connection.DropTable<Resources>();
                _connection.DropTable<ResourceEtag>();    
                _connection.DropTable<Title>();
                _connection.DropTable<PaxType>();
                _connection.DropTable<PassengerLimit>();
                _connection.DropTable<RecentSearch>();
                _connection.DropTable<FeeTag>();
                _connection.DropTable<StoredMemberProfile>();
                _connection.DropTable<PersonFOP>();
                _connection.DropTable<StoredPersonDoc>();
                _connection.DropTable<MelnoRia.Services.DllCode.MobileServices.Models.TimeZone>();
                _connection.DropTable<TimeZoneVariation>();
                _connection.DropTable<City>();
                _connection.DropTable<PassengerBoardingPass>();
                _connection.DropTable<JourneyBoardingPass>();
                _connection.DropTable<PassengerSegmentBoardingPass>();
                _connection.DropTable<GoPassengerSegmentBoardingPass>();
                _connection.DropTable<RestrictedSsrCode>();
                _connection.DropTable<AllowedSsrCode>();
                _connection.DropTable<RequiredSsrCode>();
                _connection.DropTable<RestrictedSsrCode>();
                _connection.DropTable<BookingCheckInSettings>();
                _connection.DropTable<FlightSearchSettings>();
                _connection.DropTable<MelnoRia.Services.DllCode.MobileAbstractions.Models.Version>();
                _connection.DropTable<SsrGroupItem>();
                _connection.DropTable<SsrGroupResource>();
                _connection.DropTable<MemberBookingPax>();
                _connection.DropTable<MemberBookingPaxInfant>();
                _connection.DropTable<MemberBooking>();
                _connection.DropTable<MemberBookingJourney>();
                _connection.DropTable<MemberBookingSegment>();
                _connection.DropTable<MemberPaxSeat>();
                _connection.DropTable<DomainSettings>();
                _connection.DropTable<ProductClass>();
            }
        }

        /// <summary>
        /// Creates the default tables.
        /// </summary>
        [Obsolete("The app now comes with a seeded database, so deletion/creation of tables at runtime shouldn't be required")]
        public virtual void createDefaultTables()
        {
            // sqlite-net's CreateTable creates a missing table and adds missing columns to an
            // existing one, so running this on a populated database keeps its rows.
            lock (locker) {
                _connection.CreateTable<Session>();
                _connection.CreateTable<Country>();
                _connection.CreateTable<Market>();
                _connection.CreateTable<Station>();
                _connection.CreateTable<Resources>();
                _connection.CreateTable<ResourceEtag>();    
                _connection.CreateTable<Title>();
                _connection.CreateTable<PaxType>();
                _connection.CreateTable<PassengerLimit>();
                _connection.CreateTable<RecentSearch>();
                _connection.CreateTable<FeeTag>();
                _connection.CreateTable<StoredMemberProfile>();
                _connection.CreateTable<PersonFOP>();
                _connection.CreateTable<StoredPersonDoc>();
                _connection.CreateTable<MelnoRia.Services.DllCode.MobileServices.Models.TimeZone>();
                _connection.CreateTable<TimeZoneVariation>();
                _connection.CreateTable<City>();
                _connection.CreateTable<PassengerBoardingPass>();
                _connection.CreateTable<JourneyBoardingPass>();
                _connection.CreateTable<PassengerSegmentBoardingPass>();
                _connection.CreateTable<MelnoRia.Services.DllCode.MobileAbstractions.Models.Version>();
                _connection.CreateTable<SsrGroupItem>();
                _connection.CreateTable<SsrGroupResource>();
                _connection.CreateTable<MemberBookingPax>();
                _connection.CreateTable<MemberBookingPaxInfant>();
                _connection.CreateTable<MemberBooking>();
                _connection.CreateTable<MemberBookingJourney>();
                _connection.CreateTable<MemberBookingSegment>();
                _connection.CreateTable<MemberPaxSeat>();
                _connection.CreateTable<RequiredSsrCode>();
                _connection.CreateTable<RestrictedSsrCode>();
                _connection.CreateTable<AllowedSsrCode>();
                _connection.CreateTable<BookingCheckInSettings>();
                _connection.CreateTable<FlightSearchSettings>();
                _connection.CreateTable<DomainSettings>();
                _connection.CreateTable<ProductClass>();
                // Stores the version row that GetDBVersion reads back. InsertOrReplace overwrites
                // an existing row with the same primary key.
                _connection.InsertOrReplace(MobileAbstractions.Utilities.Constants.RequiredDBVersion);
            }
        }

        #region session
        public virtual void DeleteSession()
        {
            lock (locker) {
                // Removes every session row. Afterwards GetSession returns null and HasSession
                // returns false.
                _connection.DeleteAll<Session>();
            }
        }

        public virtual Session GetSession()
        {
            lock (locker) {
                // Table<Session>() only builds a query. Each FirstOrDefault below runs its own
                // SELECT, all while the lock is held.
                var sessions = _connection.Table<Session>();
                if(_checkCreationDate)
                {
                    if (sessions?.FirstOrDefault() == null)
                        return null;
                    var sessionDate = sessions.FirstOrDefault().CreationDate;
                    // A session without a creation date is treated as expired.
                    if (!sessionDate.HasValue)
                        return null;
                    var sessionAge = DateTime.UtcNow.Subtract(sessionDate.Value);
                    // Age is measured against UTC now. Created at 12:00 UTC and read at 12:10, the
                    // age is 10 minutes and the session is returned. Read at 12:16, the age is 16
                    // minutes and the result is null. A creation date in the future gives a
                    // negative age and is also rejected.
                    if(sessionAge.TotalMinutes > 15 || sessionAge.TotalMinutes < 0)
                        return null;    
                }
                // An expired session is not deleted here; its row stays. HasSession, which ignores
                // age, still reports true for it.
                return _connection.Table<Session>().FirstOrDefault();
            }
        }

        public virtual void SetSession(Session session)
        {
            lock (locker) {
                // Deleting first keeps at most one session row, so GetSession's FirstOrDefault
                // reads the one just set. The delete and the insert are not in a transaction: if
                // Insert throws, the table is left empty and the exception propagates.
                _connection.DeleteAll<Session>();
                _connection.Insert(session);
            }
        }

        public virtual bool HasSession()
        {
            lock (locker) {
                // Checks only that a row exists, not its creation date, so the answer can differ
                // from whether GetSession returns a session.
                if (_connection.Table<Session>().FirstOrDefault() != null)
                {
                    return true;
                }
                return false;
            }
        }
        #endregion
        #region Passenger Limit
        public virtual void SetPassengerLimit(PassengerLimit pl)
        {
            try {
                lock (locker) {
                    // InsertOrReplace overwrites the row with the same primary key. Failures are
                    // reported and swallowed, so the caller is not told when the write did not
                    // happen.
                    _connection.InsertOrReplace (pl);
                }
            } catch (Exception e) {
                GoAppCenter.Instance.SendException (e);
            }
        }

        public virtual List<PassengerLimit> GetPassengerLimits()
        {
            try {
                lock (locker) {
                    // Select(x => x) keeps every row unchanged. ToList runs the query while the
                    // lock is still held. A failure yields an empty list.
                    return _connection.Table<PassengerLimit> ()?.Select (x => x)?.ToList ();
                }
            } catch (Exception e) {
                GoAppCenter.Instance.SendException (e);
                return new List<PassengerLimit> ();
            }
        }

        #endregion

        #region ProductClass
        public virtual void SetProductClasses (IEnumerable<ProductClass> productClasses)
        {
                lock (locker) {
                    try {
                        // Errors are reported and swallowed, and the caller gets no signal that
                        // the product classes were not stored.
                        _connection.InsertOrReplaceAllWithChildren (productClasses);
                    } catch (Exception e) {
                        GoAppCenter.Instance.SendException (e);
                    }
                }
        }

        public virtual List<ProductClass> GetProductClasses ()
        {
                lock (locker) {
                    try {
                        // A failure returns null here, while GetPassengerLimits returns an empty
                        // list, so callers of this method must handle null as well as empty.
                        return _connection.Table<ProductClass> () ?.Select (x => x) ?.ToList ();
                    } catch (Exception e) {
                        GoAppCenter.Instance.SendException (e);
                        return null;
                    }
                }
        }
        #endregion
        #region General
        /// <summary>
        /// Gets all the etags.
        /// </summary>
        /// <returns>The etags.</returns>
        public virtual List<ResourceEtag> GetEtags()
        {
            try
            {
                lock (locker)
                {
                    // recursive: false loads each etag's direct relationships but does not follow
                    // them further. On failure the error is reported and control falls through to
                    // the empty list below.
                    return _connection.GetAllWithChildren<ResourceEtag>(recursive: false);
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);    
            }
            return new List<ResourceEtag>();
        }
        #endregion
        #region Payment Tags
        public virtual List<PaymentTag> GetPaymentTags()
        {
            lock (locker)
            {
                // There is no try/catch here, so a database error reaches the caller.
                return _connection.GetAllWithChildren<PaymentTag>(recursive:false);
            }
        }
        #endregion

        #region Resources
        /// <summary>
        /// Sets the resources cache.
        /// </summary>
        /// <param name="resources">Resources.</param>
        public virtual void SetResourcesCache(Resources resources)
        {
            lock(locker)
            {
                // Deleting before the insert keeps a single cached row. GetResourcesCache returns
                // that row, or null if none has been stored.
                _connection.DeleteAll<Resources>();
                _connection.Insert(resources);
            }
        }

        /// <summary>
        /// Gets the resources cache.
        /// </summary>
        /// <returns>The resources cache.</returns>
        public virtual Resources GetResourcesCache()
        {
            lock(locker)
            {
                return _connection.Table<Resources>().FirstOrDefault();
            }
        }
        #endregion
        #region Station
        /// <summary>
        /// Gets the stations.
        /// </summary>
        /// <returns>The stations.</returns>
        public virtual List<Station> GetStations()
        {
            lock(locker)
            {
                // Returns every station with its direct relationships loaded one level deep.
                // Exceptions propagate.
                return _connection.GetAllWithChildren<Station>(recursive:false);
            }
        }

        /// <summary>
        /// Gets the Ssrgroups.
        /// </summary>
        /// <returns>The Ssrgroups.</returns>
        public virtual List<SsrGroupResource> GetSsrgroups()
        {
            lock(locker)
            {
                return _connection.GetAllWithChildren<SsrGroupResource>(recursive:false);
            }
        }

        /// <summary>
        /// Additionally retrieves country, market and city
        /// </summary>
        public virtual List<Station> GetStationsWithChildren()
        {
            lock(locker)
            {
                // Makes the same call as GetStations, so both methods return the same data.
                return _connection.GetAllWithChildren<Station>(recursive: false);
            }
        }

        /// <summary>
        /// Gets the station by IATA code.
        /// </summary>
        /// <returns>The station by IATA code.</returns>
        /// <param name="IATACode">IATACode.</param>
        public virtual Station GetStationByIATACode(string IATACode)
        {
            // A null code returns null without touching the database.
            if (IATACode == null) {
                return null;
            }

            lock(locker)
            {
                // Get looks the station up by primary key and throws when no row matches. An
                // unknown code raises an exception rather than returning null.
                return _connection.Get<Station>(IATACode);
            }
        }

        /// <summary>
        /// Updates the station.
        /// </summary>
        /// <param name="station">Station.</param>
        public virtual void UpdateStation(Station station)
        {
            lock(locker)
            {
                // Update changes the row with the station's primary key and inserts nothing when
                // no such row exists. SetStation covers that case with InsertOrReplace.
                _connection.Update(station);
            }
        }

        /// <summary>
        /// Sets the station.
        /// </summary>
        /// <returns>The station.</returns>
        /// <param name="station">Station.</param>
        public virtual void SetStation(Station station)
        {
            lock(locker)
            {
                _connection.InsertOrReplace(station);
            }
        }

        /// <summary>
        /// Gets the timezones.
        /// </summary>
        /// <returns>The timezones.</returns>
        public virtual List<MelnoRia.Services.DllCode.MobileServices.Models.TimeZone> GetTimeZones()
        {
            lock(locker)
            {
                return _connection.GetAllWithChildren<MelnoRia.Services.DllCode.MobileServices.Models.TimeZone>(recursive:false);
            }
        }

        /// <summary>
        /// Gets the cities.
        /// </summary>
        /// <returns>The cities.</returns>
        public virtual List<City> GetCities()
        {
            lock(locker)
            {
                return _connection.GetAllWithChildren<City>(recursive:false);
            }
        }

        public virtual List<Market> GetMarkets()
        {
            lock (locker) {
                return _connection.GetAllWithChildren<Market> (recursive: false);
            }
        }

        /// <summary>
        /// Updates the station together with its children.
        /// </summary>
        /// <param name="station">Station.</param>
        public virtual void UpdateStationWithChildren(Station station)
        {
            lock(locker)
            {
                // Writes the station together with its relationship data through
                // SQLiteNetExtensions, not just the station's own columns.
                _connection.UpdateWithChildren(station);
            }
        }
        #endregion

        /// <summary> 
        /// Sets the stations.
        /// </summary>
        /// <param name="stations">Stations.</param>
        public virtual void SetStationsWithChildren(IEnumerable<Station> stations)
        {
            lock (locker)
            {
                try
                {
                    // Station, Country and Market rows are all removed first, so only data reached
                    // through the new stations remains. The deletes and the insert are not one
                    // transaction: if the insert throws, the tables stay emptied and the error is
                    // only reported.
                    _connection.DeleteAll<Station>();
                    _connection.DeleteAll<Country>();
                    _connection.DeleteAll<Market>();
                    _connection.InsertOrReplaceAllWithChildren(stations);
                }
                catch (Exception ex)
                {
                    GoAppCenter.Instance.SendException(ex);
                }
            }
        }

        public virtual void SetSsrGroupsWithChildren(IEnumerable<SsrGroupResource> ssrGroups)
        {
            lock (locker)
            {
                try
                {
                    // ToList materializes the sequence before writing. A null ssrGroups throws
                    // inside the try and is reported rather than propagated.
                    _connection.InsertOrReplaceAllWithChildren(ssrGroups.ToList());
                }
                catch (Exception ex)
                {
                    GoAppCenter.Instance.SendException(ex);
                }
            }
        }

        #region FeeTags
        public virtual void SetFeesInfo(FeeTag feeTag)
        {
            lock (locker)
            {
                try
                {
                    // Overwrites any fee tag with the same primary key. Errors are reported and
                    // swallowed.
                    _connection.InsertOrReplace(feeTag);
                }
                catch (Exception e)
                {
                    GoAppCenter.Instance.SendException(e);
                }
            }
        }

        public virtual List<FeeTag> GetFeeTags()
        {
            lock (locker)
            {
                // No recursive argument is given, so the library's default depth applies.
                return _connection.GetAllWithChildren<FeeTag>();
            }
        }

        public virtual FeeTag GetFeeTag(string feeCode)
        {
            lock (locker)
            {
                // Primary-key lookup that throws when the fee code is not stored.
                return _connection.Get<FeeTag>(feeCode);
            }
        }
        #endregion

        public virtual void SetDomainSettings(DomainSettings domainSettings)
        {
            lock (locker)
            {
                try
                {
                    _connection.InsertOrReplace(domainSettings);
                }
                catch (Exception e)
                {
                    GoAppCenter.Instance.SendException(e);
                }
            }
        }

        public virtual DomainSettings GetDomainSettings()
        {
            lock (locker)
            {
                // Loads every row and returns the first, or null when the table is empty. Any
                // further rows are ignored.
                return _connection.GetAllWithChildren<DomainSettings>().FirstOrDefault();
            }
        }
        #region Title
        /// <summary>
        /// Sets the title.
        /// </summary>
        /// <returns>The title.</returns>
        /// <param name="title">Title.</param>
        public virtual void SetTitle(Title title)
        {
            lock(locker)
            {
                _connection.InsertOrReplace(title);
            }
        }

        /// <summary>
        /// Gets the titles.
        /// </summary>
        /// <returns>The titles.</returns>
        public virtual List<Title> GetTitles()
        {
            lock(locker)
            {
                return _connection.GetAllWithChildren<Title>(recursive:false);
            }
        }
        #endregion

        #region TimeZone
        public virtual void DeleteAllTimeZones()
        {
            lock(locker)
            {
                _connection.DeleteAll<MelnoRia.Services.DllCode.MobileServices.Models.TimeZone>();
                // Variations are cleared together with the time zones, so no variation row is left
                // behind once its time zone is deleted.
                _connection.DeleteAll<MelnoRia.Services.DllCode.MobileServices.Models.TimeZoneVariation>();
            }
        }

        public virtual void SetPaxType(PaxType paxType)
        {
            lock (locker)
            {
                _connection.InsertOrReplace(paxType);
            }
        }

        public virtual void SetTimeZone(MelnoRia.Services.DllCode.MobileServices.Models.TimeZone timeZone)
        {
            lock(locker)
            {
                // Writes the time zone together with its relationship data, so its children are
                // stored in the same call.
                _connection.InsertOrReplaceWithChildren(timeZone);
            }
        }

        /// <summary>
        /// Sets the city.
        /// </summary>
        /// <param name="city">City.</param>
        public virtual void SetCity(City city)
        {
            lock(locker)
            {
                // Writes the city together with its relationship data.
                _connection.InsertOrReplaceWithChildren(city);
            }
        }

        public virtual void DeleteAllCities()
        {
            lock(locker)
            {
                _connection.DeleteAll<City>();
            }
        }
        #endregion

        #region PaxType
        public virtual List<PaxType> GetPaxTypes()
        {
            lock(locker)
            {
                return _connection.GetAllWithChildren<PaxType>(recursive:false);
            }
        }

        public virtual PaxType GetPaxType (string typeCode)
        {
            lock(locker)
            {
                // Primary-key lookup that throws when the type code is not stored.
                return _connection.Get<PaxType>(typeCode);
            }
        }

        public virtual List<Country> GetCountries()
        {
            lock(locker)
            {
                return _connection.GetAllWithChildren<Country>(recursive:false);
            }
        }
        #endregion

        public virtual MelnoRia.Services.DllCode.MobileServices.Models.TimeZone GeTimeZone(string timeZoneCode)
        {
            // A null code returns an empty TimeZone instead of null. Lookup failures, a missing
            // code included, are reported and also yield an empty TimeZone, so callers always
            // receive an object.
            if (timeZoneCode == null) {
                return new MelnoRia.Services.DllCode.MobileServices.Models.TimeZone ();
            }

            lock (locker) {
                try {
                    return _connection.Get<MelnoRia.Services.DllCode.MobileServices.Models.TimeZone> (timeZoneCode);
                } catch (Exception ex) {
                    GoAppCenter.Instance.SendException (ex);
                    return new MelnoRia.Services.DllCode.MobileServices.Models.TimeZone ();
                }
            }
        }

        public virtual List<TravelDocument> GetTravelDocuments()
        {
            lock(locker)
            {
                // Exceptions propagate to the caller.
                return _connection.GetAllWithChildren<TravelDocument>(recursive:false);
            }
        }
        #region RecentSearch
        public virtual void SetRecentSearch(RecentSearch recentSearch)
        {
            lock (locker)
            {
                // Overwrites a stored search with the same primary key instead of adding a
                // duplicate.
                _connection.InsertOrReplace(recentSearch);
            }
        }

        public virtual List<RecentSearch> GetRecentSearches()
        {
            lock(locker)
            {
                return _connection.GetAllWithChildren<RecentSearch>(recursive: false);
            }
        }

        public virtual void DeleteRecentSearch(RecentSearch recentSearch)
        {
            lock(locker)
            {
                // Delete matches on the primary key of the object passed in, not on its other
                // fields.
                _connection.Delete(recentSearch);
            }
        }
        #endregion
        #region Settings
        #region Booking

        public virtual BookingCheckInSettings GetBookingCheckInSettings()
        {
            lock (locker)
            {
                // Returns the first stored settings row, or null when none exists. Exceptions
                // propagate.
                return _connection.GetAllWithChildren<BookingCheckInSettings>().FirstOrDefault();
            }
        }

        public virtual void SetBookingCheckInSettings(BookingCheckInSettings bookingCheckInSettings)
        {
            lock (locker)
            {
                // Written with its children, so related settings rows are stored as well.
                _connection.InsertOrReplaceWithChildren(bookingCheckInSettings);
            }
        }
        #endregion
        #region FlightSearch
        public virtual FlightSearchSettings GetFlightSearchSettings()
        {
            lock (locker)
            {
                return _connection.GetAllWithChildren<FlightSearchSettings>().FirstOrDefault();
            }
        }

        public virtual void SetFlightSearchSettings(FlightSearchSettings flightSearchSettings)
        {
            lock (locker)
            {
                _connection.InsertOrReplaceWithChildren(flightSearchSettings);
            }

        }
        #endregion
        #endregion
        #region Location
        public virtual void SetLastKnownLocation(DeviceLocation deviceLocation)
        {
            lock(locker)
            {
                try
                {
                    // Errors are reported and swallowed, so the previous location may remain
                    // stored.
                    _connection.InsertOrReplaceWithChildren(deviceLocation);
                }
                catch (Exception e)
                {
                    GoAppCenter.Instance.SendException(e);
                }
            }
        }

        public virtual DeviceLocation GetLastKnownLocation()
        {
            lock(locker)
            {
                // Returns the first stored location, or null when none has been saved.
                return _connection.GetAllWithChildren<DeviceLocation>().FirstOrDefault();
            }
        }
        #endregion

        #region Member
        public virtual List<PersonFOP> GetFormsOfPayment()
        {
            lock (locker)
            {
                return _connection.GetAllWithChildren<PersonFOP>(recursive:false);
            }
        }

        public virtual void SaveMemberData(StoredMemberProfile memberProfile)
        {
            lock (locker)
            {
                try
                {
                    // Plain InsertOrReplace stores only the profile's own columns, not related
                    // objects.
                    _connection.InsertOrReplace(memberProfile);
                }
                catch (Exception e)
                {
                    GoAppCenter.Instance.SendException(e);
                }
            }
        }

        /// <summary>
        /// Save the member's booking data
        /// </summary>
        /// <param name="memberBooking">The booking to save</param>
        public virtual void SaveMemberBookingData(MemberBooking memberBooking)
        {
            lock (locker)
            {
                try
                {
                    // recursive: true walks the booking's relationships and writes every related
                    // object reachable from it in the same call.
                    _connection.InsertOrReplaceWithChildren(memberBooking, recursive: true);
                }
                catch (Exception e)
                {
                    GoAppCenter.Instance.SendException(e);
                }
            }
        }

        public virtual void DeleteMemberData()
        {
            lock (locker)
            {
                try
                {
                    // Forms of payment are deleted first. If that throws, the profile is kept and
                    // the error is only reported.
                    _connection.DeleteAll<PersonFOP>();
                    _connection.DeleteAll<StoredMemberProfile>();
                }
                catch (Exception e)
                {
                    GoAppCenter.Instance.SendException(e);
                }
            }
        }

        public virtual List<MemberBooking> GetMemberBookingData (string userName)
        {
            lock (locker)
            {
                // Filters on BookingMemberID with exact equality, then loads each matching
                // booking's whole relationship graph because recursive is true.
                return _connection.GetAllWithChildren<MemberBooking>(b => b.BookingMemberID == userName, recursive: true);
            }
        }

        public virtual StoredMemberProfile GetMemberData()
        {
            lock (locker)
            {
                try
                {
                    // Returns null when no profile is stored, but an empty new profile when the
                    // read fails, so callers can receive either.
                    return _connection.GetAllWithChildren<StoredMemberProfile>().FirstOrDefault();
                }
                catch (Exception e)
                {
                    GoAppCenter.Instance.SendException(e);
                    return new StoredMemberProfile();
                }
            }
        }
        #endregion

        #region BoardingPass
        public virtual void SetJourneyBoardingPass(JourneyBoardingPass journeyBoardingPass)
        {
            lock (locker)
            {
                // Stores the pass row itself, without related objects.
                _connection.InsertOrReplace(journeyBoardingPass);
            }
        }

        public virtual List<JourneyBoardingPass> GetJourneyBoardingPasses()
        {
            lock (locker)
            {
                try
                {
                    return _connection.GetAllWithChildren<JourneyBoardingPass>(recursive: false);
                }
                catch(Exception e)
                {
                    GoAppCenter.Instance.SendException(e);
                    // A failed read is reported and yields an empty list.
                    return new List<JourneyBoardingPass>();
                }
            }
        }

        public virtual JourneyBoardingPass GetJourneyBoardingPass(string recordLocatorSellKey)
        {
            lock (locker)
            {
                // Loads every journey pass and filters in memory with Find. Returns null when none
                // matches; the string comparison is exact and case-sensitive.
                return _connection.GetAllWithChildren<JourneyBoardingPass>(recursive: false).
                    Find(o => o.RecordLocatorSellKey == recordLocatorSellKey);
            }
        }

        public virtual void SetPassengerSegmentBoardingPass(GoPassengerSegmentBoardingPass passengerSegmentBoardingPass)
        {
            lock (locker)
            {
                _connection.InsertOrReplace(passengerSegmentBoardingPass);
            }
        }

        public virtual List<GoPassengerSegmentBoardingPass> GetPassengerSegmentBoardingPasses(string recordLocatorSellKey)
        {
            lock (locker)
            {
                // In-memory filter with exact string equality. Returns an empty list when no pass
                // carries the key.
                return _connection.GetAllWithChildren<GoPassengerSegmentBoardingPass>(recursive: false).
                    Where(o => o.RecordLocatorSellKey == recordLocatorSellKey).ToList();
            }
        }

        public virtual void DeleteBoardingPasses()
        {
            lock (locker)
            {
                try
                {
                    // The three tables are cleared in order. An exception stops at that point,
                    // leaving the later tables untouched, and is only reported.
                    _connection.DeleteAll<JourneyBoardingPass>();
                    _connection.DeleteAll<PassengerSegmentBoardingPass>();
                    _connection.DeleteAll<GoPassengerSegmentBoardingPass>();
                }
                catch(Exception e)
                {
                    GoAppCenter.Instance.SendException(e);
                }
            }
        }

        #endregion
        public virtual MelnoRia.Services.DllCode.MobileAbstractions.Models.Version GetDBVersion()
        {    
            lock (locker) {
                // Returns the first version row, or null when the table is empty.
                // createDefaultTables writes RequiredDBVersion into this table.
                return _connection.Table<MelnoRia.Services.DllCode.MobileAbstractions.Models.Version>().FirstOrDefault();
            }
        }
    }
}
