/*
 * Reads sector entries from XML and tests dates against them through CFEENotAvaliableDetails. Each
 * entry has an origin, a destination, onward and return date windows as yyyy-MM-dd text, and a
 * round-trip flag as text. CheckCFEENotAvailable finds sectors matching the route and trip type
 * and checks one date against the window chosen by Direction. CheckListCFEENotAvailable runs that
 * check for a list of dates and requires every one to pass. Date text is parsed only when a check
 * runs, through ParseDate, so bad dates in the XML surface as exceptions then, not during
 * deserialization.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Serialization;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;

namespace Quabevik.MelnoRia.Services.Models
{
    [XmlRoot(ElementName = "Sector", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
    public class Sector
    {
        [XmlElement(ElementName = "Origin", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
        public string Origin { get; set; }
        [XmlElement(ElementName = "Destination", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
        public string Destination { get; set; }
        [XmlElement(ElementName = "OnwardFromDate", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
        public string OnwardFromDate { get; set; }
        [XmlElement(ElementName = "OnwardToDate", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
        public string OnwardToDate { get; set; }
        [XmlElement(ElementName = "ReturnFromDate", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
        public string ReturnFromDate { get; set; }
        [XmlElement(ElementName = "ReturnToDate", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
        public string ReturnToDate { get; set; }
        [XmlElement(ElementName = "IsRoundTrip", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
        public string IsRoundTrip { get; set; }
    }

    [XmlRoot(ElementName = "Sectors", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
    public class Sectors
    {
        [XmlElement(ElementName = "Sector", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
        public List<Sector> Sector { get; set; }
    }

    [XmlRoot(ElementName = "MelnoRiaSectorsCFEESettings", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
    public class MelnoRiaSectorsCFEESettings
    {
        [XmlElement(ElementName = "Sectors", Namespace = "http://schemas.datacontract.org/2004/07/Quabevik.MelnoRia.Client.Settings")]
        public Sectors Sectors { get; set; }
    }

    public class CFEENotAvaliableDetails
    {
        public List<Sector> CFeeWavierAvaliableList = new List<Sector>();

        /// <summary>
        /// The filter lowercases and trims IsRoundTrip and compares it with "true" or "false" from
        /// the bool argument, so " True " matches true and a null flag matches neither. Origin and
        /// Destination must match exactly, case included. Both branches return inside the loop, so
        /// only the first matching sector is tested; with no match the method returns false.
        /// </summary>
        public bool CheckCFEENotAvailable(List<Sector> ListSectors, string Origin, string Destination, bool IsRoundTrip,
            int Direction, DateTime CheckDate)
        {
            if (ListSectors?.Count > 0)
            {
                var CheckSectors = ListSectors
                    .Where(x =>
                        x.IsRoundTrip?.ToLower()?.Trim() == IsRoundTrip.ToString().ToLower()
                        && x.Origin == Origin
                        && x.Destination == Destination);
                foreach (var Sector in CheckSectors)
                {
                    if (IsRoundTrip)
                    {
                        // All four dates are parsed before any comparison, so a malformed or
                        // missing ReturnToDate throws even when the onward window alone would
                        // decide the result.
                        var OnwardCheckDateFrom = ParseDate(Sector.OnwardFromDate);
                        var OnwardCheckDateTo = ParseDate(Sector.OnwardToDate);
                        var ReturnCheckDateFrom = ParseDate(Sector.ReturnFromDate);
                        var ReturnCheckDateTo = ParseDate(Sector.ReturnToDate);
                        // Bounds are inclusive and compared by .Date, so time of day is ignored: a
                        // CheckDate at any hour on OnwardToDate's day passes for OUTBOUND. If the
                        // date is inside the onward window but Direction is RETURN, control falls
                        // to the return-window test instead.
                        if ((OnwardCheckDateFrom.Date <= CheckDate.Date && CheckDate.Date <= OnwardCheckDateTo.Date)
                            && Direction == Constants.Direction.OUTBOUND)
                        {
                            return true;
                        }
                        else if ((ReturnCheckDateFrom.Date <= CheckDate.Date && CheckDate.Date <= ReturnCheckDateTo.Date)
                            && Direction == Constants.Direction.RETURN)
                        {
                            return true;
                        }
                        else return false;
                    }
                    else
                    {
                        // For a one-way match only OUTBOUND can return true; a RETURN direction
                        // always gives false here, whatever the date.
                        var OnwardCheckDateFrom = ParseDate(Sector.OnwardFromDate);
                        var OnwardCheckDateTo = ParseDate(Sector.OnwardToDate);
                        if ((OnwardCheckDateFrom.Date <= CheckDate.Date && CheckDate.Date <= OnwardCheckDateTo.Date)
                            && Direction == Constants.Direction.OUTBOUND)
                        {
                            return true;
                        }
                        return false;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// ParseExact with InvariantCulture accepts only the yyyy-MM-dd pattern, whatever the
        /// device culture. Other text throws FormatException, and null throws
        /// ArgumentNullException.
        /// </summary>
        public DateTime ParseDate(string date)
        {
            return DateTime.ParseExact(date, "yyyy-MM-dd", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// An empty date list returns true, and a null list throws from Any. With three dates where
        /// only the middle one falls outside the window, FirstCheck and LastCheck are true, but All
        /// reaches the middle date, so the result is false.
        /// </summary>
        public bool CheckListCFEENotAvailable(List<Sector> ListSectors, string Origin, string Destination,
             bool IsRoundTrip, int Direction, List<DateTime> ListCheckDates)
        {
            if (ListCheckDates.Any())
            {
                bool FirstCheck = this.CheckCFEENotAvailable(ListSectors, Origin, Destination,
                 IsRoundTrip, Direction, ListCheckDates.FirstOrDefault());
                bool LastCheck = this.CheckCFEENotAvailable(ListSectors, Origin, Destination,
                 IsRoundTrip, Direction, ListCheckDates.LastOrDefault());
                // Returns true only when every date, first and last included, falls within the range.
                return FirstCheck && LastCheck && ListCheckDates.All(d => this.CheckCFEENotAvailable(ListSectors,
                 Origin, Destination, IsRoundTrip, Direction, d));
            }
            return true;
        }
    }
}
