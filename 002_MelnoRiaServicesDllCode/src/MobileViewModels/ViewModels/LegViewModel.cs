/*
 * Describes one flight leg as mostly plain auto-properties: stations, times, designator, boarding
 * and seat data, plus nested nest, SSR, leg and operations info. Origin, Destination and the two
 * standard times are aliases of the raw values. Duration, the city names and the terminals are
 * worked out on each read from ResourcesManager's station list and from LegInfo.
 */
using System;
using System.Linq;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels
{
	public class LegViewModel : BaseViewModel, ILegViewModel
	{
		#region Public Properties

		public virtual string ArrivalStation { get; set; }

		public virtual string DepartureStation { get; set; }

		public virtual long InventoryLegId { get; set; }

		public virtual ILegInfoViewModel LegInfo { get; set; }

		public virtual ILegNestsViewModel LegNests { get; set; }

		public virtual ILegSsrsViewModel LegSSRs { get; set; }

		public virtual string OperatingDisclosureType { get; set; }

		public virtual IOperationsInfoViewModel OperationsInfo { get; set; }

		public virtual DateTime Sta { get; set; }

		public virtual DateTime Std { get; set; }

		public virtual FlightDesignator FlightDesignator { get; set; }

		public virtual short BoardingSequence { get; set; }

		public virtual short BoardingZone { get; set; }

		public virtual char SeatColumn { get; set; }

		public virtual short SeatRow { get; set; }

		public virtual string Origin
		{
			get
			{
				return DepartureStation;
			}
		}

		public virtual string Destination
		{
			get
			{
				return ArrivalStation;
			}
		}

		public virtual DateTime StandardTimeOfArrival
		{
			get
			{
				return Sta;
			}
		}

		public virtual DateTime StandardTimeOfDeparture
		{
			get
			{
				return Std;
			}
		}

		public virtual string Duration
		{
			get
			{
				// Both stations must be in ResourcesManager's list, since a missing one leaves
				// null here and reading its TimeZoneCode throws.
				var originStation = ResourcesManager.Instance.Stations.FirstOrDefault(arg => arg.IATACode == Origin);
				var destinationStation = ResourcesManager.Instance.Stations.FirstOrDefault(arg => arg.IATACode == Destination);
				// Each time is converted to UTC with its own station's zone. For example, 10:00 at
				// UTC+1 and 14:30 at UTC+3 become 09:00 and 11:30 UTC, which prints "2h 30m".
				TimeSpan difference = TimeZoneHelper.ConvertToUtc(StandardTimeOfArrival, destinationStation.TimeZoneCode) - TimeZoneHelper.ConvertToUtc(StandardTimeOfDeparture, originStation.TimeZoneCode);

				// Only the Hours and Minutes components are printed, so a span of a day or more
				// shows just the part left after whole days.
				return difference.Hours + "h " + difference.Minutes + "m";
			}
		}

		#endregion Public Properties
		public virtual string FlightDesignators
		{
			get
			{
				if (FlightDesignator != null)
				{
					// OpSuffix is appended right after the number with no space, so AB, 123 and
					// suffix X give "AB 123X". The property returns null when there is no
					// designator.
					if(FlightDesignator.OpSuffix.HasValue)
						return FlightDesignator.CarrierCode + " " + FlightDesignator.FlightNumber + FlightDesignator.OpSuffix;
					else
						return FlightDesignator.CarrierCode + " " + FlightDesignator.FlightNumber;
				}

				return null;
			}
		}

		#region Private fields

		// Stations
		private string _DestinationCityName;

		private string _OriginCityName;
		private string _DestinationCityTerminal;
		private string _OriginCityTerminal;

		#endregion Private fields

		#region Public Properties

		public virtual string OriginCityName
		{
			get
			{
				if (Origin != null)
				{
					// The name is looked up again on each read and written to the backing field,
					// so a value set through the setter lasts only until the next read. An unknown
					// code gives null, while "N/A" is returned only for a null Origin.
					_OriginCityName = ResourcesManager.Instance.Stations.FirstOrDefault(u => u.IATACode == Origin)?.DisplayName;
					return _OriginCityName;
				}
				else
				{
					return "N/A";
				}
			}
			set => SetObservableProperty(ref _OriginCityName, value);
		}

		public virtual string DestinationCityName
		{
			get
			{
				if (Destination != null)
				{
					_DestinationCityName = ResourcesManager.Instance.Stations.FirstOrDefault(u => u.IATACode == Destination)?.DisplayName;
					return _DestinationCityName;
				}
				else
				{
					return "N/A";
				}
			}
			set => SetObservableProperty(ref _DestinationCityName, value);
		}

		public virtual string DestinationCityTerminal
		{
			get
			{
				// LegInfo must be set. A terminal of 2 becomes " (T2)" with a leading space, and
				// no terminal gives an empty string.
				if (LegInfo.ArrivalTerminal != null)
				{
					_DestinationCityTerminal = " (T" + LegInfo.ArrivalTerminal + ")";
					return _DestinationCityTerminal;
				}
				else
				{
					return "";
				}
			}
			set => SetObservableProperty(ref _DestinationCityTerminal, value);
		}

		public virtual string OriginCityTerminal
		{
			get
			{
				if (LegInfo.DepartureTerminal != null)
				{
					_OriginCityTerminal = " (T" + LegInfo.DepartureTerminal + ")";
					return _OriginCityTerminal;
				}
				else
				{
					return "";
				}
			}
			set => SetObservableProperty(ref _OriginCityTerminal, value);
		}

		#endregion Public Properties

		#region Constructors

		public LegViewModel() : base(false, false)
		{
		}

		#endregion Constructors
	}
}
