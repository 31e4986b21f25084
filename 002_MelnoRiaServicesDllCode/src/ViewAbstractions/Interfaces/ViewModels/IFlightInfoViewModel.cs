/*
 * Contract for a flight information page: it takes legs as an untyped object and builds the
 * attached IFlightInfoPage.
 */
namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels
{
    using Views;
    
    public interface IFlightInfoViewModel
    {
        IFlightInfoPage View { get; set; }

        void BuildIt();

        void LoadLegs(object legs);
    }
}
