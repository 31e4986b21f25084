/*
 * Contract wrapping the list of Ssr entries for one leg.
 */
namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels
{
    using System.Collections.Generic;

    public interface ILegSsrsViewModel
    {
        #region Properties

        List<ILegSsrViewModel> Items { get; set; }

        #endregion
    }
}
