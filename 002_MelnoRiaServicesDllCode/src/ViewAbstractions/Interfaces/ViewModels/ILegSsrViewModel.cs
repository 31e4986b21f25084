/*
 * Contract for Ssr counts on a leg for one SsrNestCode: available, lid, sold and units sold, each
 * a short.
 */
namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels
{
    public interface ILegSsrViewModel
    {
        #region Properties

        short Available { get; set; }

        short Lid { get; set; }

        string SsrNestCode { get; set; }

        short Sold { get; set; }

        short UnitSold { get; set; }

        #endregion
    }
}
