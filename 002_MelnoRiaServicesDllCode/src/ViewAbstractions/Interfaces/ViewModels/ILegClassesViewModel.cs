/*
 * Contract wrapping the list of class view models held by one leg nest.
 */
namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels
{
    using System.Collections.Generic;
    
    public interface ILegClassesViewModel
    {
        #region Properties

        List<ILegClassViewModel> Items { get; set; }

        #endregion
    }
}
