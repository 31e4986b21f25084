/*
 * Holds all nests of a leg as a list of ILegNestViewModel, which LegViewModel reaches through
 * LegNests; it stays null until assigned.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels
{
	public class LegNestsViewModel : BaseViewModel, ILegNestsViewModel
	{
		#region Public Properties

		public virtual List<ILegNestViewModel> Items { get; set; }

		#endregion Public Properties

		#region Constructors

		public LegNestsViewModel() : base(false, false)
		{
		}

		#endregion Constructors
	}
}
