/*
 * Contract wrapping the list of nests for one leg.
 */
namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels
{
    using System.Collections.Generic;
    
    public interface ILegNestsViewModel
    {
        #region Properties

        List<ILegNestViewModel> Items { get; set; }

        #endregion
    }
}
