namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels
{
    /// <summary>
    /// A tax: a fee with its amount, code and charge type.
    /// </summary>
    public interface ITaxViewModel : IFeeViewModel
    {
    }
}
