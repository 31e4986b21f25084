/*
 * Holds a leg's SSR entries as a list of ILegSsrViewModel, reached from LegViewModel through
 * LegSSRs; it stays null until assigned.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels
{
	public class LegSsrsViewModel : BaseViewModel, ILegSsrsViewModel
	{
		#region Public Properties

		public virtual List<ILegSsrViewModel> Items { get; set; }

		#endregion Public Properties

		#region Constructors

		public LegSsrsViewModel() : base(false, false)
		{
		}

		#endregion Constructors
	}
}
