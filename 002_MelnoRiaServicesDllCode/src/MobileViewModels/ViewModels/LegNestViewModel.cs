/*
 * Holds one leg nest: its capacity, lid, nest type, travel class code, and the classes inside it
 * through LegClasses. All members are plain auto-properties without change notification, filled by
 * whoever builds the leg.
 */
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels
{
	public class LegNestViewModel : BaseViewModel, ILegNestViewModel
	{
		#region Public Properties

		public virtual short AdjustedCapacity { get; set; }

		public virtual short ClassNest { get; set; }

		public virtual ILegClassesViewModel LegClasses { get; set; }

		public virtual short Lid { get; set; }

		public virtual NestType NestType { get; set; }

		public virtual char TravelClassCode { get; set; }

		#endregion Public Properties

		#region Constructors

		public LegNestViewModel() : base(false, false)
		{
		}

		#endregion Constructors
	}
}
