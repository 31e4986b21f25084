/*
 * Stores the app's local data in a SQLite database through one shared connection: currency lists,
 * a station-sector record, recent searches with their multi-city legs, station aliases and
 * passenger boarding passes. The singleton GoInstance builds the manager once. Its constructor
 * opens the connection through DependencyService and makes sure each table exists before any read
 * or write. Most methods serialize access with the static locker object. Most also catch
 * exceptions, report them to GoAppCenter and return an empty, null or default value instead of
 * throwing. Recent searches span two tables, GoRecentSearches and OriginDestination, which are
 * matched on the search's Id when read back.
 */
namespace Quabevik.MelnoRia.Services.Services
{
    #region Usings

    using global::MelnoRia.Services.DllCode.MobileAbstractions.Interfaces;
    using global::MelnoRia.Services.DllCode.MobileServices.Models;
    using global::MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
    using Quabevik.MelnoRia.Services.Helpers;
    using Quabevik.MelnoRia.Services.Models;
    using SQLite;
    using SQLiteNetExtensions.Extensions;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Xamarin.Forms;

    #endregion

    /// <summary>
    /// Local database manager.
    /// </summary>
    public class GoDatabaseManager : DatabaseManager
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="T:Quabevik.MelnoRia.Services.Services.GoDatabaseManager"/>
        /// class.
        /// </summary>
        public GoDatabaseManager()
        {
            if (_goconnection == null)
                _goconnection = DependencyService.Get<ISQLite>().GetConnection();

            // CreateTable creates each table when it does not yet exist, so later Table, Insert
            // and Delete calls on these types can rely on it being present.
            _goconnection.CreateTable<GoDBSector>();
            _goconnection.CreateTable<GoRecentSearches>();
            _goconnection.CreateTable<OriginDestination>();
            _goconnection.CreateTable<StationAliasModel>();
            _goconnection.CreateTable<GoPassengerSegmentBoardingPass>();
        }

        /// <summary>
        /// Updates the currency.
        /// </summary>
        public virtual void updatecurrency()
        {
            // The static locker is shared by every instance, so this write cannot interleave with
            // any other locked read or write on the connection.
            lock (locker)
            {
                try
                {
                    // The write runs in an explicit transaction; if it throws, the catch rolls it
                    // back so no partial currency list is left behind.
                    _goconnection.BeginTransaction();
                    // Only lists with two or more entries are written, so an empty or one-element
                    // list leaves the stored currency unchanged while the empty transaction still
                    // commits; the false argument turns off recursive writing of related objects.
                    if (GoResourceManager.GoInstance.Currency.Count > 1)
                        _goconnection.InsertOrReplaceAllWithChildren(GoResourceManager.GoInstance.Currency, false);
                    _goconnection.Commit();
                }
                catch (Exception ex) { _goconnection.Rollback(); GoAppCenter.Instance.SendException(ex); }
            }
        }

        /// <summary>
        /// Gets the currency.
        /// </summary>
        /// <returns>The currency.</returns>
        public virtual List<GoCurrency> GetCurrency()
        {
            // A failed read is reported and yields null rather than an empty list, so callers must
            // check for null.
            try
            {
                lock (locker)
                {
                    return _goconnection.Table<GoCurrency>().ToList();
                }
            }
            catch (Exception ex) { GoAppCenter.Instance.SendException(ex); return null; }
        }

        /// <summary>
        /// Update the database of stations
        /// </summary>
        /// <param name="dBSector">DB sector.</param>
        public virtual void UpdateDBSector(GoDBSector dBSector)
        {
            lock (locker)
            {
                try
                {
                    // DeleteDBSector takes the same locker again; Monitor locks are reentrant for
                    // the owning thread, so the nested call does not deadlock. Clearing the table
                    // first keeps it at a single row, the one GetDBSector reads with
                    // FirstOrDefault.
                    DeleteDBSector();
                    _goconnection.InsertOrReplace(dBSector);
                }
                catch (Exception ex) { GoAppCenter.Instance.SendException(ex); }
            }
        }

        /// <summary>
        /// Save list of recent searches to DB
        /// </summary>
        /// <param name="goRecentSearches">Go recent searches.</param>
        public void SaveRecentSearchesMulticityCompatible(GoRecentSearches goRecentSearches, List<OriginDestination> MulticityOriginDestinationslst = null)
        {
            lock (locker)
            {
                try
                {
                    if (MulticityOriginDestinationslst != null)
                    {
                        // The true argument runs all leg inserts in one transaction; with a null
                        // list only the search row is saved.
                        _goconnection.InsertAll(MulticityOriginDestinationslst, true);
                    }
                    // InsertOrReplace overwrites a row with the same primary key, so saving an
                    // existing search again updates it rather than failing.
                    _goconnection.InsertOrReplace(goRecentSearches);
                }
                catch (Exception ex) { GoAppCenter.Instance.SendException(ex); }
            }
        }

        /// <summary>
        /// Gets list of recent searches from DB
        /// </summary>
        /// <returns>The recent searches.</returns>
        public List<GoRecentSearches> GetRecentSearchesMulticityCompatible()
        {
            var goRecentSearches = new List<GoRecentSearches>();
            var goOriginDestination = new List<OriginDestination>();
            lock (locker)
            {
                // If any step throws, the catch replaces the partly filled result with an empty
                // list, so callers get all searches or none.
                try
                {
                    // Every stored search is loaded, and the Select converts its DepartureDate and
                    // ArrivalDate to local time by changing the loaded objects in place.
                    foreach (var memberlist in _goconnection.GetAllWithChildren<GoRecentSearches>(null, false)
                                            .ToList().Select(x => { x.DepartureDate = x.DepartureDate.ToLocalTime(); x.ArrivalDate = x.ArrivalDate.ToLocalTime(); return x; }))
                    {
                        // For each search the whole OriginDestination table is read again and
                        // filtered in memory to rows whose Id equals the search's Id, with their
                        // dates also converted to local time; with N searches the table is read N
                        // times.
                        goOriginDestination = _goconnection.GetAllWithChildren<OriginDestination>(null, false)?.
                            Where(e => e.Id == memberlist.Id)?.ToList()?.Select(x => { x.DepartureDate = x.DepartureDate.ToLocalTime(); x.ArrivalDate = x.ArrivalDate.ToLocalTime(); return x; }).ToList();

                        // Both branches add the search; the first also attaches the matching legs,
                        // which may be an empty list when no leg shares its Id.
                        if (goOriginDestination != null)
                        {
                            memberlist.OriginDestinationslst = goOriginDestination;

                            goRecentSearches.Add(memberlist);

                        }
                        else
                        {
                            goRecentSearches.Add(memberlist);
                        }
                    }

                }
                catch (Exception ex) { goRecentSearches = new List<GoRecentSearches>(); GoAppCenter.Instance.SendException(ex); }
            }

            return goRecentSearches;
        }

        /// <summary>
        /// Delete recent search from DB
        /// </summary>
        /// <param name="goRecentSearches">Go recent searches.</param>
        public void DeleteRecentSearchMulticityCompatible(GoRecentSearches goRecentSearches)
        {
            lock (locker)
            {
                try
                {
                    // The search row is deleted by primary key first and then each leg by TId,
                    // with no transaction; if the loop throws, for example on a null
                    // OriginDestinationslst, the search row stays deleted and the exception is
                    // reported.
                    _goconnection.Delete(goRecentSearches);
                    foreach (var email in goRecentSearches.OriginDestinationslst)
                    {
                        _goconnection.Delete<OriginDestination>(email.TId);
                    }
                }
                catch (Exception ex) { GoAppCenter.Instance.SendException(ex); }
            }
        }


        /// <summary>
        /// Deletes the recent searches.
        /// </summary>
        public void DeleteAllRecentSearchMulticityCompatible()
        {
            lock (locker)
            {
                try
                {
                    // Only the GoRecentSearches table is cleared here; OriginDestination rows are
                    // not touched.
                    _goconnection.DeleteAll<GoRecentSearches>();
                }
                catch (Exception ex) { GoAppCenter.Instance.SendException(ex); }
            }
        }

        /// <summary>
        /// Remove the sectors table from DB
        /// </summary>
        public virtual void DeleteDBSector()
        {
            // Called directly or from UpdateDBSector, which already holds this lock.
            lock (locker)
            {
                try
                {
                    _goconnection.DeleteAll<GoDBSector>();
                }
                catch (Exception ex) { GoAppCenter.Instance.SendException(ex); }
            }
        }


        /// <summary>
        /// Get the timeStamp from DB
        /// </summary>
        /// <returns>The DB sector.</returns>
        public virtual GoDBSector GetDBSector()
        {
            try
            {
                // Only the first row is read; UpdateDBSector keeps the table at one row.
                var Sectors = _goconnection.Table<GoDBSector>()?.FirstOrDefault();
                // An empty table yields a default with DBSector 1 and an update time one day
                // before now. The catch returns DBSector 0 with the same time, so a caller can
                // tell an empty table (1) from a failed read (0).
                if (Sectors == null)
                {
                    Sectors = new GoDBSector();
                    Sectors.DBSector = 1;
                    Sectors.DBUpdateTime = DateTime.Now.AddDays(-1);
                }
                return Sectors;
            }
            catch (Exception ex) { GoAppCenter.Instance.SendException(ex); return new GoDBSector { DBSector = 0, DBUpdateTime = DateTime.Now.AddDays(-1) }; }
        }

        public void SaveStationAlias(List<StationAliasModel> Model)
        {
            try
            {
                // Only lists with more than one entry are saved; for a null list Model?.Count is
                // null and null > 1 is false, so nothing is written. The true argument runs the
                // inserts in one transaction.
                if (Model?.Count > 1)
                    _goconnection.InsertAll(Model, true);
            }
            catch (Exception ex) { GoAppCenter.Instance.SendException(ex); }
        }

        public List<StationAliasModel> GetStationAliasList()
        {
            try
            {
                // On failure an empty list is returned, never null.
                return _goconnection.Table<StationAliasModel>().ToList();
            }
            catch (Exception ex) { GoAppCenter.Instance.SendException(ex); return new List<StationAliasModel>(); }
        }

        #endregion

        public override void SetPassengerSegmentBoardingPass(GoPassengerSegmentBoardingPass passengerSegmentBoardingPass)
        {
            // There is no try/catch, so a database error reaches the caller; the write still holds
            // the shared lock.
            lock (locker)
                _goconnection.InsertOrReplace(passengerSegmentBoardingPass);
        }

        public override List<GoPassengerSegmentBoardingPass> GetPassengerSegmentBoardingPasses(string recordLocatorSellKey)
        {
            // All boarding passes are loaded with their children and then filtered in memory by an
            // exact, case-sensitive match on RecordLocatorSellKey.
            lock (locker)
                return _goconnection.GetAllWithChildren<GoPassengerSegmentBoardingPass>().Where(o => o.RecordLocatorSellKey == recordLocatorSellKey)?.ToList();
        }

        #region  Private Variables

        /// <summary>
        /// The instance.
        /// </summary>
        private static volatile GoDatabaseManager _goinstance;

        /// <summary>
        /// The one connection every method uses; readonly and set only in the constructor.
        /// </summary>
        private readonly SQLiteConnection _goconnection;

        /// <summary>
        /// The syn change.
        /// </summary>
        private static object syncRoot = new object();

        /// <summary>
        /// The database lock.
        /// </summary>
        private static object locker = new object();

        #endregion

        #region public Instance

        /// <summary>
        /// Gets the instance.
        /// </summary>
        /// <value>The instance.</value>
        public static GoDatabaseManager GoInstance
        {
            get
            {
                // Double-checked locking: the outer null test skips the lock once the instance
                // exists. The inner test under syncRoot stops two threads that both saw null from
                // building two managers. volatile makes the assigned instance visible to other
                // threads.
                if (_goinstance == null)
                {
                    lock (syncRoot)
                    {
                        if (_goinstance == null)
                            _goinstance = new GoDatabaseManager();
                    }
                }
                return _goinstance;
            }
        }

        public override void DeleteBoardingPasses()
        {
            lock (locker)
            {
                try
                {
                    // The three tables are cleared one after another with no transaction, so if a
                    // later DeleteAll throws, the tables already cleared stay empty.
                    _goconnection.DeleteAll<JourneyBoardingPass>();
                    _goconnection.DeleteAll<PassengerSegmentBoardingPass>();
                    _goconnection.DeleteAll<GoPassengerSegmentBoardingPass>();
                }
                catch (Exception ex) { GoAppCenter.Instance.SendException(ex); }
            }
        }

        #endregion
    }

}
