/*
 * Carries one leg class's inventory figures as plain settable properties: the allotted,
 * authorized, sold and rank counts, the class codes and a ClassStatus. These auto-properties raise
 * no change notification and check no values, so the view reads whatever was assigned.
 */
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels
{
	public class LegClassViewModel : BaseViewModel, ILegClassViewModel
	{
		#region Public Properties

		public virtual short ClassAllotted { get; set; }

		public virtual short ClassAuthorizedUnits { get; set; }

		public virtual short ClassNest { get; set; }

		public virtual string ClassOfService { get; set; }

		public virtual short ClassRank { get; set; }

		public virtual short ClassSold { get; set; }

		public virtual string ClassType { get; set; }

		public virtual short CnxSold { get; set; }

		public virtual short LatestAdvancedReservation { get; set; }

		public virtual short NonStopSold { get; set; }

		public virtual ClassStatus Status { get; set; }

		public virtual short ThruSold { get; set; }

		#endregion Public Properties

		#region Constructors

		public LegClassViewModel() : base(false, false)
		{
		}

		#endregion Constructors
	}
}
