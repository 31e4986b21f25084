/*
 * Holds one low-fare entry for a route and date, with its fare figures taken from a nested
 * LowestFareAmount object.
 */
using System;
using System.Collections.Generic;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.MobileServices.Models.Interfaces.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Models;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels
{
	public class LowFareItemViewModel : ILowFareItemViewModel
    {
		virtual public ILowestFareAmountViewModel LowestFareAmount { get; set; }

		virtual public DateTime DepartureDate { get; set; }

		virtual public string Destination { get; set; }

		/// <summary>
		/// Returns fare plus taxes from LowestFareAmount, e.g. 100 + 15.50 = 115.50, or zero when
		/// it is null; this class's own TaxesAndFeesAmount property is not used.
		/// </summary>
		virtual public decimal FareAmount
		{
			get
			{
				if(LowestFareAmount != null)
					return LowestFareAmount.FareAmount + LowestFareAmount.TaxesAndFeesAmount;

				return decimal.Zero;
			}
		}

		virtual public decimal TaxesAndFeesAmount { get; set; }

		virtual public string Origin { get; set; }
		virtual public List<ILowFare> LowFares { get; set; }

	}
}
