/*
 * Extends the flight view model with layout values derived from its Fares list: a per-row height
 * and a total list height. The constructor forwards Fares change notifications as FareListHeight
 * changes.
 */
using MelnoRia.Services.DllCode.MobileViewModels.Services;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using Quabevik.MelnoRia.Services.Helpers;
using System.Collections.Generic;

namespace Quabevik.MelnoRia.ViewModels
{
	public class GoFlightViewModel : FlightViewModel
	{
		private List<IFareViewModel> fares;
		#region Properties
		public bool ShowViewFlightDetails
		{
			get
			{
				return true;
			}
		}
		public bool IndianNationalVisible
		{
			get
			{
				return GoHelper.IndianNationalVisiblilty();
			}
		}

		public int rowHeightList
		{
			get
			{
				if (Fares != null)
				{
					if (Fares?.Count > 0)
					{
						// Only the first non-null fare decides: product class GL gives 55, any
						// other gives 45, and no non-null fare gives 0.
						foreach (IFareViewModel Fare in Fares)
						{
							if (Fare != null)
							{
								if (Fare.ProductClass != "GL") { return 45; }
								else { return 55; }

							}
						}
					}
				}
				return 0;
			}
		}

		public int FareListHeight
		{
			get
			{
				if (Fares != null)
				{
					if (Fares?.Count > 0)
					{
						// Each fare takes a fixed 60, so 3 fares give 180.
						return Fares.Count * 60;
					}
				}
				return 0;
			}
		}
		#endregion

		#region Constructor
		public GoFlightViewModel()
		{
			this.PropertyChanged += (sender, e) =>
			{
				if (e.PropertyName == "Fares")
				{
					OnPropertyChanged(nameof(FareListHeight));
				}
			};
		}
		#endregion
	}
}
