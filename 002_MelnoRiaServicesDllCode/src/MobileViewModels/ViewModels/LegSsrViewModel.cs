/*
 * Holds one leg's SSR nest counts as plain auto-properties: the available, lid, sold and unit-sold
 * figures under an SsrNestCode.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels
{
	public class LegSsrViewModel : BaseViewModel, ILegSsrViewModel
	{
		#region Public Properties

		public virtual short Available { get; set; }

		public virtual short Lid { get; set; }

		public virtual string SsrNestCode { get; set; }

		public virtual short Sold { get; set; }

		public virtual short UnitSold { get; set; }

		#endregion Public Properties

		#region Constructors

		public LegSsrViewModel() : base(false, false)
		{
		}

		#endregion Constructors
	}
}
