/*
 * Reuses FeeViewModel's behaviour unchanged under the tax view-model interface.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels 
{
	public class TaxViewModel : FeeViewModel, ITaxViewModel, IFeeViewModel
	{
		public TaxViewModel()
		{
		}

	}
}
