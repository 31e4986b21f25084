/*
 * Groups the class entries of one leg nest as a list of ILegClassViewModel; the list stays null
 * until assigned.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels
{
	public class LegClassesViewModel : BaseViewModel, ILegClassesViewModel
	{
		#region Public Properties

		public virtual List<ILegClassViewModel> Items { get; set; }

		#endregion Public Properties

		#region Constructors

		public LegClassesViewModel() : base(false, false)
		{
		}

		#endregion Constructors
	}
}
